using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Rdb;
using Gallerex.Sdk.Util;
using MySql.Data.MySqlClient;
using Xunit;

// The tool language and the forms are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Record : DocBase
{
    public int id;
    public string Name { get; set; }

    public override int Id
    {
        get { return id; }
    }
}

public class RecordDocument : DocTool
{
    public List<Record> Records = new List<Record>();

    public override List<object> GetDataList(Type type)
    {
        return Records.Cast<object>().ToList();
    }

    public override bool Modified
    {
        get { return base.Modified || GetModified(Records); }
    }

    public override void ResetModified()
    {
        base.ResetModified();
        ResetModified(Records);
    }
}

public class DbItem
{
    public static string TABLE_NAME = "test_item";

    public int id { get; set; }
    public string name { get; set; }
}

public class DbItemDocument : DocTool
{
    public List<DbItem> Items = new List<DbItem>();

    public override List<object> GetDataList(Type type)
    {
        return Items.Cast<object>().ToList();
    }
}

public class DbItemMappingConfig : TableMappingConfig
{
    public DbItemMappingConfig()
    {
        TableDictionary.Add(typeof(DbItem), DbItem.TABLE_NAME);
        DataNameDictionary.Add(typeof(DbItem), "テスト品目");
        PrimaryKeyListDictionary.Add(typeof(DbItem), new List<string> { "id" });
    }
}

public static class TestHelper
{
    // The DB settings, from the environment; by default the test database on this machine.
    public static readonly string DbServer = Setting("DB_SERVER", "localhost");
    public static readonly string DbUser = Setting("DB_USER", "backend");
    public static readonly string DbPassword = Setting("DB_PASSWORD", "backend");
    public static readonly string DbName = Setting("DB_NAME", "backend_test");

    private static string Setting(string name, string defaultValue)
    {
        return Environment.GetEnvironmentVariable(name) ?? defaultValue;
    }

    public static object Scalar(string sql, params MySqlParameter[] parameters)
    {
        string connectionString = QueryBuilder.MakeConnectString(DbServer, DbUser, DbPassword, DbName);
        using (MySqlConnection connection = new MySqlConnection(connectionString))
        {
            connection.Open();
            MySqlCommand command = new MySqlCommand(sql, connection);
            command.Parameters.AddRange(parameters);
            return command.ExecuteScalar();
        }
    }

    public static void InLanguage(LanguageCode languageCode, Action action)
    {
        ToolDataContainer.LanguageCode = languageCode;
        try
        {
            action();
        }
        finally
        {
            ToolDataContainer.LanguageCode = LanguageCode.ja;
        }
    }

    /// <summary>
    /// Runs action and answers each message box it opens with the next of answers (a button's
    /// text), or closes it. Gives the captions of the boxes.
    /// </summary>
    public static List<string> AnswerMessageBoxes(Action action, params string[] answers)
    {
        List<string> captions = new List<string>();
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            foreach (Form form in new ArrayList(Application.OpenForms))
            {
                if (form.GetType().Name != "MessageBoxForm")
                {
                    continue;
                }
                captions.Add(form.Text);
                if (captions.Count <= answers.Length)
                {
                    form.Controls.OfType<Button>().Single(b => b.Text == answers[captions.Count - 1]).PerformClick();
                }
                else
                {
                    form.Close();
                }
            }
        };
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            timer.Dispose();
        }
        return captions;
    }

    /// <summary>
    /// Shows form as a modal dialog, runs whileShown once it is up, closes it if it is still open
    /// and gives the dialog's result.
    /// </summary>
    public static DialogResult ShowDialog(Form form, Action whileShown)
    {
        Exception error = null;
        form.Shown += (sender, e) =>
        {
            try
            {
                whileShown();
            }
            catch (Exception ex)
            {
                error = ex;
            }
            if (form.DialogResult == DialogResult.None)
            {
                form.Close();
            }
        };
        DialogResult result = form.ShowDialog();
        if (error != null)
        {
            throw new Exception("Failed while the dialog was shown", error);
        }
        return result;
    }

    public static T Find<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true).Single();
    }

    public static void Click(Form form, string name)
    {
        Find<Button>(form, name).PerformClick();
    }

    /// <summary>
    /// Takes what a BackgroundWorker posts, to be run on the thread that started it, as a tool's
    /// UI thread does. Mono's WindowsFormsSynchronizationContext posts to the first thread that made
    /// a control, which need not be the test's thread.
    /// </summary>
    private class PostQueue : SynchronizationContext
    {
        public readonly BlockingCollection<Action> Posted = new BlockingCollection<Action>();

        public override void Post(SendOrPostCallback d, object state)
        {
            Posted.Add(() => d(state));
        }
    }

    /// <summary>
    /// Runs doWork as a BackgroundWorker's DoWork, takes its reports on this thread, as a tool
    /// does, and gives the ProgressReports in the order they arrived.
    /// </summary>
    public static List<ProgressReport> RunWorker(DoWorkEventHandler doWork)
    {
        List<ProgressReport> reports = new List<ProgressReport>();
        Exception error = null;
        PostQueue postQueue = new PostQueue();
        BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
        worker.DoWork += doWork;
        worker.ProgressChanged += (sender, e) => reports.Add((ProgressReport)e.UserState);
        worker.RunWorkerCompleted += (sender, e) =>
        {
            error = e.Error;
            postQueue.Posted.CompleteAdding();
        };
        SynchronizationContext previous = SynchronizationContext.Current;
        SynchronizationContext.SetSynchronizationContext(postQueue);
        try
        {
            worker.RunWorkerAsync();
            foreach (Action posted in postQueue.Posted.GetConsumingEnumerable())
            {
                posted();
            }
        }
        finally
        {
            SynchronizationContext.SetSynchronizationContext(previous);
        }
        if (error != null)
        {
            throw new Exception("DoWork failed", error);
        }
        return reports;
    }
}
