/*
 * Checks the named guard AppMutex across threads. While one guard holds a name, a second guard is
 * refused and shows one message box. Once the first is disposed, a new guard takes the name
 * without a box. A name left by a thread that ended without disposing is taken over silently. Each
 * test uses a fresh GUID name, so runs never share a guard.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Gallerex.Sdk.Util;
using Xunit;

public class AppMutexTests
{
    /// <summary>
    /// Runs the guard's usual use on a thread of its own, as another instance would, and gives
    /// what CheckDuplicateApp said.
    /// </summary>
    private static bool CheckOnAnotherThread(string name, List<string> captions)
    {
        bool taken = false;
        Exception error = null;
        // The guard is checked on its own thread, so the test thread's guard counts as another
        // instance.
        Thread thread = new Thread(() =>
        {
            try
            {
                captions.AddRange(TestHelper.AnswerMessageBoxes(() =>
                {
                    using (AppMutex appMutex = new AppMutex(name))
                    {
                        taken = appMutex.CheckDuplicateApp();
                    }
                }));
            }
            catch (Exception ex)
            {
                error = ex;
            }
        });
        thread.Start();
        thread.Join();
        // An exception on the worker thread is caught and asserted here, so it fails the test
        // instead of going unseen.
        Assert.Null(error);
        return taken;
    }

    [Fact]
    public void ASecondGuardWarnsAndIsDisposedCleanly()
    {
        string name = "backend-test-" + Guid.NewGuid();
        List<string> captions = new List<string>();

        using (AppMutex first = new AppMutex(name))
        {
            Assert.True(first.CheckDuplicateApp());
            Assert.False(CheckOnAnotherThread(name, captions));
            // One caption means the refused guard showed exactly one message box.
            Assert.Single(captions);
        }

        Assert.True(CheckOnAnotherThread(name, captions));
        // Still one caption, so taking a free name showed no new box.
        Assert.Single(captions);
    }

    [Fact]
    public void AGuardLeftByAnEndedOwnerIsTakenOver()
    {
        string name = "backend-test-" + Guid.NewGuid();
        List<string> captions = new List<string>();
        // The owner thread never disposes its guard and ends while still holding the name.
        Thread owner = new Thread(() => new AppMutex(name).CheckDuplicateApp());
        owner.Start();
        owner.Join();

        Assert.True(CheckOnAnotherThread(name, captions));
        Assert.Empty(captions);
    }
}
