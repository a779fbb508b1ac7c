/*
 * Runs against a live MySQL database reached through TestHelper's settings. The update tests drive
 * DBUpdater on a BackgroundWorker and gather its progress and error messages through callbacks.
 * They then check rows and history in the database. The QueryBuilder tests compare the exact SQL
 * text produced for two mapped types. The form tests click buttons of a shown FormDBConnection.
 * The constructor creates test_item with name limited to 16 characters, which the refused-batch
 * test relies on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Gallerex.Sdk;
using Gallerex.Sdk.Forms;
using Gallerex.Sdk.Rdb;
using MySql.Data.MySqlClient;
using Xunit;

public class DbTests
{
    public class QueryRecord
    {
        public int id { get; set; }
        public string name { get; set; }
        public DateTime at { get; set; }
        public string note { get; set; }
    }

    /// <summary>
    /// A public field for the key, values that need quotes or the invariant culture, and a nested
    /// type after the last data member.
    /// </summary>
    public class FieldRecord
    {
        /// <summary>
        /// A public field rather than a property; it comes last in the column lists below, after
        /// every property.
        /// </summary>
        public int id;
        public double rate { get; set; }
        public QueryType kind { get; set; }
        public char mark { get; set; }
        public Guid uid { get; set; }

        /// <summary>
        /// A nested type that must not be read as a column.
        /// </summary>
        public class Part
        {
        }
    }

    private class QueryRecordMappingConfig : TableMappingConfig
    {
        public QueryRecordMappingConfig()
        {
            // Only tables and keys are mapped; no data names, since no dialog is involved.
            TableDictionary.Add(typeof(QueryRecord), "query_record");
            PrimaryKeyListDictionary.Add(typeof(QueryRecord), new List<string> { "id" });
            TableDictionary.Add(typeof(FieldRecord), "field_record");
            PrimaryKeyListDictionary.Add(typeof(FieldRecord), new List<string> { "id" });
        }
    }

    public DbTests()
    {
        // xUnit builds a new instance for each test, so this runs before every test. IF NOT EXISTS
        // keeps it harmless once the table exists.
        TestHelper.Scalar("CREATE TABLE IF NOT EXISTS test_item (id INT PRIMARY KEY, name VARCHAR(16))");
    }

    /// <summary>
    /// Both ends are included: Items(1, 1500) gives 1500 items, item1 to item1500, and Items(1500,
    /// 1501) gives two.
    /// </summary>
    private static DbItemDocument Items(int from, int to)
    {
        DbItemDocument document = new DbItemDocument();
        document.Items.AddRange(Enumerable.Range(from, to - from + 1).Select(i => new DbItem { id = i, name = "item" + i }));
        return document;
    }

    /// <summary>
    /// Runs an update of the document's items and gives the progress and error lines.
    /// </summary>
    private static List<string> Update(DbItemDocument document, bool isRemoveRecord, string comment, List<string> errors)
    {
        List<string> lines = new List<string>();
        DBUpdater updater = new DBUpdater
        {
            IsRemoveRecord = isRemoveRecord,
            TypeList = new List<Type> { typeof(DbItem) },
            Comment = comment,
            Server = TestHelper.DbServer,
            User = TestHelper.DbUser,
            Password = TestHelper.DbPassword,
            DBName = TestHelper.DbName,
            TableMappingConfig = new DbItemMappingConfig(),
            OnGetDataList = document.GetDataList,
        };
        // Progress messages are kept without their percent, so tests compare message text only.
        updater.OnReportUpdateDBProgressChanged = (worker, percent, message) => lines.Add(message);
        updater.OnReportUpdateDBError = (worker, percent, message) => errors.Add(message);
        // "done" marks the completion callback, so it can be checked to come after the last
        // progress line.
        updater.OnReportUpdateDBProgressComplete = worker => lines.Add("done");
        TestHelper.RunWorker(updater.UpdateDBDoWork);
        return lines;
    }

    private static string ItemName(int id)
    {
        return (string)TestHelper.Scalar("SELECT name FROM test_item WHERE id = @id", new MySqlParameter("@id", id));
    }

    [Fact]
    public void UpdateWritesTheRecordsAndOneHistoryRow()
    {
        List<string> errors = new List<string>();
        long historyCount = (long)TestHelper.Scalar("SELECT COUNT(*) FROM master_history");

        // Passing true as isRemoveRecord clears the rows left by earlier runs, so the count below
        // is exactly 1500.
        List<string> lines = Update(Items(1, 1500), true, "テスト更新", errors);

        Assert.Empty(errors);
        Assert.Equal(1500L, TestHelper.Scalar("SELECT COUNT(*) FROM test_item"));
        // 1500 items are written in two batches, 1000 and then 500, each reported with its own
        // count.
        Assert.Equal(new[] { "DbItem complete... 1000 records\n", "DbItem complete... 500 records\n" }, lines.Where(line => line.StartsWith("DbItem complete")));
        Assert.Equal(new[] { "all update complete...\n", "done" }, lines.Skip(lines.Count - 2));
        // One history row per update run, whatever the number of batches.
        Assert.Equal(historyCount + 1, TestHelper.Scalar("SELECT COUNT(*) FROM master_history"));
        // The history row holds the machine name, the user name, a JSON array of the updated
        // tables and the comment.
        Assert.Equal(string.Join("|", Environment.MachineName, Environment.UserName, "[\"test_item\"]", "テスト更新"),
            TestHelper.Scalar("SELECT CONCAT_WS('|', machine_name, user_name, update_content, comment) FROM master_history ORDER BY id DESC LIMIT 1"));

        DbItemDocument second = Items(1500, 1501);
        second.Items[0].name = "changed";
        // With no removal, row 1500 is replaced and row 1501 is added, giving 1501 rows; row 1
        // keeps its old name.
        Update(second, false, null, errors);

        Assert.Empty(errors);
        Assert.Equal(1501L, TestHelper.Scalar("SELECT COUNT(*) FROM test_item"));
        Assert.Equal("changed", ItemName(1500));
        Assert.Equal("item1", ItemName(1));
    }

    [Fact]
    public void ABatchTheServerRefusesReachesTheErrorCallback()
    {
        List<string> errors = new List<string>();
        DbItemDocument document = Items(1, 1);
        // 26 characters overflow VARCHAR(16), so the server rejects the batch.
        document.Items[0].name = "a name longer than sixteen";

        Update(document, false, null, errors);

        // The error message is the type name, "error... : " and then the server's message.
        Assert.StartsWith("DbItem error... : Data too long for column 'name'", errors.Single());
    }

    [Fact]
    public void QueryBuilderWritesTheStatements()
    {
        QueryBuilder queryBuilder = new QueryBuilder(new QueryRecordMappingConfig());
        QueryRecord record = new QueryRecord { id = 3, name = "O'Neil", at = new DateTime(2020, 3, 4, 5, 6, 7), note = null };
        // The single quote is escaped with a backslash, the DateTime is written as 'yyyy-MM-dd
        // HH:mm:ss' and null is written unquoted.
        string values = "3,'O\\'Neil','2020-03-04 05:06:07',null";

        Assert.Equal("INSERT INTO query_record (id,name,at,note) values (" + values + ")", queryBuilder.InsertQuery(record));
        Assert.Equal("REPLACE INTO query_record (id,name,at,note) values (" + values + "),(" + values + ")",
            queryBuilder.ReplaceQuery(new List<object> { record, record }).Single());
        // The key goes into the WHERE clause and is left out of SET.
        Assert.Equal("UPDATE query_record SET name='O\\'Neil',at='2020-03-04 05:06:07',note=null where id=3", queryBuilder.UpdateQuery(record));
        Assert.Equal("DELETE FROM query_record where id=3", queryBuilder.RemoveQuery(record));
        Assert.Equal("TRUNCATE TABLE query_record", queryBuilder.DeleteAllQuery(typeof(QueryRecord)));
        // Statements are also appended to query.log in the current directory.
        Assert.Contains("TRUNCATE TABLE query_record", File.ReadAllText(Path.Combine(Directory.GetCurrentDirectory(), "query.log")));
    }

    [Fact]
    public void QueryBuilderReadsFieldsAndQuotesOrFormatsEachValue()
    {
        QueryBuilder queryBuilder = new QueryBuilder(new QueryRecordMappingConfig());
        Guid uid = Guid.NewGuid();
        FieldRecord record = new FieldRecord { id = 3, rate = 1.5, kind = QueryType.REPLACE, mark = '\'', uid = uid };
        // Expected values: the double with a dot, the enum by its quoted name, the quote char
        // escaped, the Guid quoted, and the id field last.
        string values = "1.5,'REPLACE','\\'','" + uid + "',3";
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        // de-DE writes 1.5 as "1,5", so this proves numbers are formatted with the invariant
        // culture.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            Assert.Equal("INSERT INTO field_record (rate,kind,mark,uid,id) values (" + values + ")", queryBuilder.InsertQuery(record));
            Assert.Equal("INSERT INTO field_record (rate,kind,mark,uid,id) values (" + values + "),(" + values + ")",
                queryBuilder.InsertQuery(new List<object> { record, record }).Single());
            Assert.Equal("UPDATE field_record SET rate=1.5,kind='REPLACE',mark='\\'',uid='" + uid + "' where id=3", queryBuilder.UpdateQuery(record));
            Assert.Equal("DELETE FROM field_record where id=3", queryBuilder.RemoveQuery(record));
        }
        finally
        {
            // The culture is restored because the thread is shared with other tests.
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    [Fact]
    public void ConnectionTestShowsOkOrTheError()
    {
        FormDBConnection form = new FormDBConnection(TestHelper.DbServer, TestHelper.DbUser, TestHelper.DbPassword, TestHelper.DbName);
        string good = null;
        string bad = null;

        TestHelper.ShowDialog(form, () =>
        {
            // The test result box shows "OK" on success and "ERROR : " followed by the message on
            // failure.
            TestHelper.Click(form, "button_ConnectionTest");
            good = TestHelper.Find<TextBox>(form, "textBox_TestResult").Text;
            // The test connects with the form's current Password, so the second click fails
            // authentication.
            form.Password = "wrong";
            TestHelper.Click(form, "button_ConnectionTest");
            bad = TestHelper.Find<TextBox>(form, "textBox_TestResult").Text;
        });

        Assert.Equal("OK", good);
        Assert.StartsWith("ERROR : Authentication to host", bad);
    }

    [Fact]
    public void OkWithAnEmptyServerWarnsAndStaysOpen()
    {
        // ToolName is the caption of the warning box, which lets the test recognise it.
        ToolDataContainer.ToolName = "DB tool";
        FormDBConnection form = new FormDBConnection("", TestHelper.DbUser, TestHelper.DbPassword, TestHelper.DbName);
        bool stayed = false;

        List<string> captions = TestHelper.AnswerMessageBoxes(() => TestHelper.ShowDialog(form, () =>
        {
            TestHelper.Click(form, "button_OK");
            // OK with an empty server sets no DialogResult and leaves the form shown.
            stayed = form.Visible && form.DialogResult == DialogResult.None;
        }));

        Assert.Equal(new[] { "DB tool" }, captions);
        Assert.True(stayed);
    }
}
