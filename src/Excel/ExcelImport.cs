/*
 * Runs a list of import tasks against one worksheet of an Excel workbook, all filling the same
 * document of type T. Progress, log lines and errors go to an optional BackgroundWorker. Import
 * starts Excel through COM invisibly and opens the file read-only. For each task it checks for
 * cancellation, subscribes to the task's log event, and hands the task the worksheet named
 * WorksheetName together with the document. It then unsubscribes and reports progress. A task that
 * throws is reported as an error and the loop goes on with the next task. Excel is quit in a
 * finally block.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Gallerex.Sdk.Message;
using Gallerex.Sdk.Documents;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;
using System.ComponentModel;
using Application = Microsoft.Office.Interop.Excel.Application;
using Gallerex.Sdk.Util;

namespace Gallerex.Sdk.Excel
{
    public class ExcelImport<T> where T : Gallerex.Sdk.Documents.DocTool
    {
        public ExcelImport(String filename, String worksheetName, T document)
        {
            Filename = filename;
            WorksheetName = worksheetName;
            Document = document;
        }

        public String Filename
        {
            get;
            set;
        }

        public String WorksheetName
        {
            get;
            set;
        }

        public T Document
        {
            get;
            set;
        }

        private int Percent
        {
            get;
            set;
        }

        /// <summary>
        /// Stored so that OnLogEventHandler, which tasks call without a worker argument, knows
        /// where to forward their log lines.
        /// </summary>
        private BackgroundWorker worker
        {
            get;
            set;
        }

        public void Import(BackgroundWorker backgroundWorker, List<ExcelImportTask<T>> excelImportTaskList)
        {
            Percent = 0;
            worker = backgroundWorker;

            ReportProgressChanged(backgroundWorker, 0, null, null);

            // With the Excel interop assembly this creates the COM class registered under CLSID
            // 00024500-0000-0000-C000-000000000046, Excel's Application.
            Application application = new Application();

            if (application != null)
            {
                try
                {
                    // Keeps the Excel window hidden; the third argument to Open below opens the
                    // workbook read-only.
                    application.Visible = false;

                    // Excelファイル読み込み
                    Workbook workbook = application.Workbooks.Open(Filename, Type.Missing,
                                        true,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value);

                    // それぞれの取り込み処理
                    for (int i = 0; i < excelImportTaskList.Count; i++)
                    {
                        if ((backgroundWorker != null) && backgroundWorker.CancellationPending)
                        {
                            break;
                        }

                        ExcelImportTask<T> task = excelImportTaskList[i];
                        // Forwards the task's ReportLog calls to this worker while the task runs;
                        // the handler is removed again after it.
                        task.onLogEventHandler += new ExcelImportTask<T>.OnLogEventHandler(OnLogEventHandler);

                        // Announces the sheet name at the current percent before the task starts.
                        ReportProgressChanged(backgroundWorker, Percent, null, WorksheetName);

                        // Every task receives the same sheet; an unknown sheet name makes the
                        // Sheets indexer throw, and the catch below turns that into an error
                        // report.
                        try
                        {
                            // シート読み込み
                            Worksheet worksheet = workbook.Sheets[WorksheetName] as Worksheet;

                            // 取り込み
                            task.Import(worksheet, Document);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);

                            // The error is reported at the current Percent, and the loop continues
                            // with the next task instead of aborting the import.
                            String message = String.Format("シート：[{0}]でエラー\n", WorksheetName);
                            ReportError(backgroundWorker, message, null);
                        }

                        // Delegates compare by target and method, so this new instance removes the
                        // one added before the task ran.
                        task.onLogEventHandler -= new ExcelImportTask<T>.OnLogEventHandler(OnLogEventHandler);

                        // Computed from the index before it advances, so 2 tasks report 0 and 50;
                        // the 100 comes from ReportProgressComplete.
                        Percent = i * 100 / excelImportTaskList.Count;

                        ReportProgressChanged(backgroundWorker, Percent, null, null);
                    }

                    // Excelファイルクローズ
                    workbook.Close(false, Type.Missing, Type.Missing);
                }
                finally
                {
                    // Quit runs even when Open or the loop throws; in that case the workbook is
                    // not closed first and the exception propagates without a completion report.
                    application.Quit();
                }
            }

            ReportProgressComplete(backgroundWorker);
        }

        private void ReportProgressChanged(BackgroundWorker backgroundWorker, int percent, String message, String desc)
        {
            if (backgroundWorker != null)
            {
                ProgressReport report = ProgressReport.CreateProgressChangedReport(percent, message, desc);
                backgroundWorker.ReportProgress(percent, report);
            }
        }


        private void ReportProgressComplete(BackgroundWorker backgroundWorker)
        {
            if (backgroundWorker != null)
            {
                int percent = 100;

                ProgressReport report = ProgressReport.CreateProgressChangedReport(percent, null);

                backgroundWorker.ReportProgress(percent, report);
            }
        }

        private void ReportLog(BackgroundWorker backgroundWorker, String message, String desc)
        {
            if (backgroundWorker != null)
            {
                ProgressReport report = ProgressReport.CreateLogReport(message, desc);
                // Logs reuse the current Percent so they do not move the progress bar.
                backgroundWorker.ReportProgress(Percent, report);
            }
        }

        private void ReportError(BackgroundWorker backgroundWorker, String message, String desc)
        {
            if (backgroundWorker != null)
            {
                ProgressReport report = ProgressReport.CreateErrorReport(message, desc);
                backgroundWorker.ReportProgress(Percent, report);
            }
        }

        /// <summary>
        /// Public so it matches the task's delegate type; it does nothing when Import was given no
        /// worker.
        /// </summary>
        public void OnLogEventHandler(string message, string desc)
        {
            if (worker != null)
            {
                ReportLog(worker, message, desc);
            }
        }
    }
}
