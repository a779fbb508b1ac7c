/*
 * Tests CardComposer with a subclass whose compose writes a text file named after each entry. The
 * subclass can also cancel the worker after the first entry. TestHelper.RunWorker runs the
 * composer and collects its progress reports. The first test checks that reports with Percent -1
 * carry each entry name in order and that every entry has a file. The second checks that a cancel
 * requested during the first entry leaves only that entry's file. In both, the last report is 100.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Gallerex.Sdk.CardComposers;
using Gallerex.Sdk.Util;
using ImageCombine;
using Xunit;

public class CardComposerTests
{
    private class NameCardComposer : CardComposer<string>
    {
        public bool CancelAfterFirst;

        public NameCardComposer(string exportRootPath, List<string> dataList)
            : base("resources", exportRootPath, dataList)
        {
        }

        public override void compose(PngImageCombine pngImageCombine, string data, BackgroundWorker backgroundWorker)
        {
            // The file holds the entry's name as text; the PngImageCombine passed in is not used.
            File.WriteAllText(Path.Combine(ExportRootPath, data + ".png"), data);
            if (CancelAfterFirst)
            {
                // CancelAsync only sets CancellationPending, so the composer must check it between
                // entries to stop. It throws unless the worker supports cancellation.
                backgroundWorker.CancelAsync();
            }
        }
    }

    private static string NewFolder()
    {
        // A fresh folder for each test, so files from other runs can't be counted.
        return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "cards");
    }

    [Fact]
    public void ComposesEveryEntryAndReportsIt()
    {
        string folder = NewFolder();
        List<string> names = new List<string> { "a", "b", "c" };
        NameCardComposer composer = new NameCardComposer(folder, names);

        List<ProgressReport> reports = TestHelper.RunWorker((sender, e) => composer.compose((BackgroundWorker)sender));

        Assert.Equal(names, reports.Where(report => report.Percent == -1).Select(report => report.Desc));
        // Sorted because Directory.GetFiles gives no fixed order.
        Assert.Equal(names, Directory.GetFiles(folder).Select(Path.GetFileNameWithoutExtension).OrderBy(name => name));
        Assert.Equal(100, reports.Last().Percent);
    }

    [Fact]
    public void CancellationStopsBeforeTheNextEntry()
    {
        string folder = NewFolder();
        NameCardComposer composer = new NameCardComposer(folder, new List<string> { "a", "b" }) { CancelAfterFirst = true };

        List<ProgressReport> reports = TestHelper.RunWorker((sender, e) => composer.compose((BackgroundWorker)sender));

        Assert.Equal(new[] { "a.png" }, Directory.GetFiles(folder).Select(Path.GetFileName));
        Assert.Equal(100, reports.Last().Percent);
    }
}
