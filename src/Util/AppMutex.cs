using System;
using System.Windows.Forms;
using System.Threading;
using Gallerex.Sdk.Message;

namespace Gallerex.Sdk.Util
{
    /// <summary>
    /// Application 의 강제 종료시 Mutex 가 남는 현상을 방지하기 위하여
    /// 해당 object 를 사용함.
    /// </summary>
    public class AppMutex : IDisposable
    {
        private String name;
        private Mutex mutex;

        public AppMutex(String name)
        {
            this.name = name;
        }

        public bool CheckDuplicateApp()
        {
            // The name is system-wide, so a second instance with the same name fails to take it at
            // once and shows the warning.
            mutex = new Mutex(false, name);

            bool taken;
            try
            {
                taken = mutex.WaitOne(0, false);
            }
            catch (AbandonedMutexException)
            {
                // The previous owner ended without releasing it, and this thread now holds it.
                taken = true;
            }

            if (taken == false)
            {
                String msg = ToolMessageContainer.Instance.GetMessage(ToolMessageCode.MSG_ERR_DUPLICATE_APP);
                MessageBox.Show(msg, ToolDataContainer.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Not taken, so Dispose must not release it.
                mutex.Close();
                mutex = null;

                return false;

            }
            return true;
        }

        #region IDisposable

        /// <summary>
        /// Releases the mutex only when CheckDuplicateApp took it, then closes its handle.
        /// ReleaseMutex still throws if CheckDuplicateApp was called on another thread.
        /// </summary>
        public void Dispose()
        {
            if (mutex != null)
            {
                mutex.ReleaseMutex();
                mutex.Close();
                mutex = null;
            }
        }

        #endregion
    }
}
