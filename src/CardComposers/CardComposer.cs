/*
 * Drives a batch that turns each item of DataList into a card image through the subclass's
 * per-item compose override, with one PngImageCombine shared across the whole run. The public
 * compose creates the export directory, then loops over the items, checking for cancellation
 * before each. It reports progress to an optional BackgroundWorker around every item, and sends a
 * final 100% report after the loop, including when it was cancelled. Subclasses build on
 * ResourceRootPath, ExportRootPath, No and the report helpers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using ImageCombine;
using Gallerex.Sdk.Util;
using System.ComponentModel;

namespace Gallerex.Sdk.CardComposers
{
    /// <summary>
    /// Base for composing one card image per entry of DataList.
    /// </summary>
    public abstract class CardComposer<T>
    {
        /// <summary>
        /// Magenta with alpha 0, so the colour is fully transparent.
        /// </summary>
        protected System.Drawing.Color baseColor = System.Drawing.Color.FromArgb(0, System.Drawing.Color.Magenta);

        protected string ResourceRootPath { get; set; }
        protected string ExportRootPath { get; set; }

        protected List<T> DataList { get; set; }

        /// <summary>
        /// Set to zero by the constructor and not changed in this class; subclasses decide how it
        /// advances.
        /// </summary>
        protected int No { get; set; }

        /// <summary>
        /// Keeps the last computed progress so that reportError can report at the same position
        /// instead of resetting the bar.
        /// </summary>
        private int Percent { get; set; }

        public CardComposer(string resourceRootPath, string exportRootPath, List<T> dataList)
        {
            ResourceRootPath = resourceRootPath;
            ExportRootPath = exportRootPath;
            DataList = dataList;
            No = 0;
        }

        protected void createDirectory(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        public void compose(BackgroundWorker backgroundWorker)
        {
            Percent = 0;

            createDirectory(ExportRootPath);

            using (PngImageCombine pngImageCombine = new PngImageCombine())
            {
                for (int i = 0; i < DataList.Count; i++)
                {
                    // A cancelled run stops before the next item but still falls through to
                    // reportProgressComplete.
                    if ((backgroundWorker != null) && backgroundWorker.CancellationPending)
                    {
                        break;
                    }

                    T data = DataList[i];

                    string desc = data.ToString();

                    // A percent of -1 with the item's ToString as desc announces which item is
                    // being composed without moving the progress value.
                    reportProgressChanged(backgroundWorker, -1, null, desc);

                    // 合成
                    compose(pngImageCombine, data, backgroundWorker);

                    // Uses the index before it advances, with integer division, so 4 items report
                    // 0, 25, 50 and 75; the 100 comes only from reportProgressComplete.
                    Percent = i * 100 / DataList.Count;

                    reportProgressChanged(backgroundWorker, Percent, null, null);
                }
            }

            reportProgressComplete(backgroundWorker);
        }

        // 合成処理
        public abstract void compose(PngImageCombine pngImageCombine, T data, BackgroundWorker backgroundWorker);

        // プログレス取得
        protected void reportProgressChanged(BackgroundWorker backgroundWorker, int percent, String message, String desc)
        {
            if (backgroundWorker != null)
            {
                ProgressReport report = ProgressReport.CreateProgressChangedReport(percent, message, desc);
                backgroundWorker.ReportProgress(percent, report);
            }
        }

        protected void reportProgressComplete(BackgroundWorker backgroundWorker)
        {
            if (backgroundWorker != null)
            {
                ProgressReport report = ProgressReport.CreateProgressChangedReport(100, null);

                backgroundWorker.ReportProgress(100, report);
            }
        }

        protected void reportError(BackgroundWorker backgroundWorker, string message, string desc)
        {
            if (backgroundWorker != null)
            {
                ProgressReport report = ProgressReport.CreateErrorReport(message, desc);
                // Uses Percent rather than a fixed value, so an error appears at the progress
                // already reached.
                backgroundWorker.ReportProgress(Percent, report);
            }
        }
    }
}
