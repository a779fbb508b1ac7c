/*
 * Base for one import step: subclasses implement Import to read cells from the worksheet into the
 * document. The getters convert raw cell values, falling back to a default on null or empty text.
 * ReportLog raises onLogEventHandler, which ExcelImport subscribes to only while the task runs.
 */
using System;
using Gallerex.Sdk.Message;
using Gallerex.Sdk.Documents;
using Microsoft.Office.Interop.Excel;

namespace Gallerex.Sdk.Excel
{
    public abstract class ExcelImportTask<T> where T : Gallerex.Sdk.Documents.DocTool
    {
        public delegate void OnLogEventHandler(String message, String desc);

        /// <summary>
        /// Starts with an empty handler, so raising the event with no subscribers does nothing.
        /// </summary>
        public event OnLogEventHandler onLogEventHandler = delegate(String message, String desc) { };

        public abstract void Import(Worksheet worksheet, T document);

        protected int GetInteger(object obj)
        {
            return GetInteger(obj, 0);
        }

        protected int GetInteger(object obj, int defaultValue)
        {
            if (obj == null)
            {
                return defaultValue;
            }

            // Empty cells can come back as an empty string rather than null, so both count as
            // missing.
            if (obj.ToString() == "")
            {
                return defaultValue;
            }

            // The unboxing cast needs a boxed double, as Excel gives for numeric cells; text such
            // as "12" throws InvalidCastException. The int cast then truncates toward zero: 3.9
            // gives 3 and -3.9 gives -3.
            double doubleValue = (double)obj;

            return (int)doubleValue;
        }

        protected long GetLong(object obj)
        {
            return GetLong(obj, 0);
        }

        protected long GetLong(object obj, long defaultValue)
        {
            if (obj == null)
            {
                return defaultValue;
            }

            if (obj.ToString() == "")
            {
                return defaultValue;
            }

            double doubleValue = (double)obj;

            return (long)doubleValue;
        }

        protected float GetFloat(object obj)
        {
            return GetFloat(obj, 0.0f);
        }

        protected float GetFloat(object obj, float defaultValue)
        {
            if (obj == null)
            {
                return defaultValue;
            }

            if (obj.ToString() == "")
            {
                return defaultValue;
            }

            double doubleValue = (double)obj;

            // Narrowing to float rounds to the nearest float, so large or very precise values lose
            // digits.
            return (float)doubleValue;
        }

        protected string GetString(object obj)
        {
            return GetString(obj, "");
        }

        protected string GetString(object obj, String defaultValue)
        {
            if (obj == null)
            {
                return defaultValue;
            }

            // Any non-null value is turned into text, so a numeric cell holding 5.0 becomes "5".
            return obj.ToString();
        }

        protected void ReportLog(string message, string desc)
        {
            if (onLogEventHandler != null)
            {
                onLogEventHandler(message, desc);
            }
        }
    }
}
