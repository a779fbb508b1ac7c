/*
 * Imports Data/import.xlsx through ExcelImport with task subclasses that read cells of the named
 * sheet. RecordTask turns rows 1 and 2 into records and logs each name. SizeTask adds up column 3.
 * One test checks the records, the sum, the log reports and the final 100 percent report. Another
 * checks that a missing sheet gives one error report and still ends at 100 percent. A third checks
 * the cell helpers' rules for empty, fractional and non-numeric values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gallerex.Sdk.Excel;
using Gallerex.Sdk.Util;
using Microsoft.Office.Interop.Excel;
using Xunit;

public class ExcelTests
{
    private class RecordTask : ExcelImportTask<RecordDocument>
    {
        public override void Import(Worksheet worksheet, RecordDocument document)
        {
            // Rows and columns count from 1, so these are the first two rows.
            for (int row = 1; row <= 2; row++)
            {
                // Cell numbers arrive as doubles and GetInteger turns them into ints.
                Record record = new Record { id = GetInteger(worksheet.Cells[row, 1].Value2), Name = GetString(worksheet.Cells[row, 2].Value2) };
                document.Records.Add(record);
                // The second argument of ReportLog becomes the Desc of a LOG report, which the
                // test reads back.
                ReportLog("read", record.Name);
            }
        }
    }

    private class SizeTask : ExcelImportTask<RecordDocument>
    {
        public float Size;

        public override void Import(Worksheet worksheet, RecordDocument document)
        {
            // An empty cell, or one past the data read, gives null to GetFloat.
            Size = GetFloat(worksheet.Cells[1, 3].Value2) + GetFloat(worksheet.Cells[2, 3].Value2);
        }
    }

    private class RuleTask : SizeTask
    {
        public int Integer(object obj)
        {
            // These expose the protected helpers with a default, so the rules can be tested
            // directly.
            return GetInteger(obj, -1);
        }

        public string Text(object obj)
        {
            return GetString(obj, "none");
        }
    }

    private static List<ProgressReport> Import(string worksheetName, RecordDocument document, params ExcelImportTask<RecordDocument>[] tasks)
    {
        ExcelImport<RecordDocument> excelImport = new ExcelImport<RecordDocument>(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "import.xlsx"), worksheetName, document);
        // Every task runs on the same worksheet and document, in list order.
        return TestHelper.RunWorker((sender, e) => excelImport.Import((System.ComponentModel.BackgroundWorker)sender, tasks.ToList()));
    }

    [Fact]
    public void ImportRunsEachTaskOnTheSheet()
    {
        RecordDocument document = new RecordDocument();
        SizeTask sizeTask = new SizeTask();

        List<ProgressReport> reports = Import("Items", document, new RecordTask(), sizeTask);

        Assert.Equal(new[] { 1, 2 }, document.Records.Select(record => record.Id));
        Assert.Equal(new[] { "apple", "pear" }, document.Records.Select(record => record.Name));
        Assert.Equal(2.5f, sizeTask.Size);
        Assert.Equal(new[] { "apple", "pear" }, reports.Where(report => report.Type == ProgressReport.ReportType.LOG).Select(report => report.Desc));
        Assert.DoesNotContain(reports, report => report.Type == ProgressReport.ReportType.ERROR);
        Assert.Equal(100, reports.Last().Percent);
    }

    [Fact]
    public void AMissingSheetIsReportedAndTheImportEnds()
    {
        List<ProgressReport> reports = Import("Prices", new RecordDocument(), new SizeTask());

        // The sheet lookup throws for an unknown name, and the error report carries the message
        // naming the sheet.
        Assert.Contains("Prices", reports.Single(report => report.Type == ProgressReport.ReportType.ERROR).Message);
        Assert.Equal(100, reports.Last().Percent);
    }

    [Fact]
    public void CellHelpersFollowTheirRules()
    {
        RuleTask task = new RuleTask();
        // null and an empty string both fall back to the default.
        Assert.Equal(-1, task.Integer(null));
        Assert.Equal(-1, task.Integer(""));
        // Fractions are cut toward zero: 2.9 gives 2 and -2.9 gives -2.
        Assert.Equal(2, task.Integer(2.9));
        Assert.Equal(-2, task.Integer(-2.9));
        // Text that is not a number throws rather than taking the default.
        Assert.Throws<InvalidCastException>(() => task.Integer("abc"));
        Assert.Equal("none", task.Text(null));
        // The text default replaces null only; an empty string is kept.
        Assert.Equal("", task.Text(""));
    }
}
