/*
 * Writes a fixed list of three items to a database table from the console. A connection dialog
 * comes first, filled from environment variables or built-in defaults. An update dialog follows,
 * where the user picks the tables, a comment and whether records are removed. Those choices and
 * the mapping config feed a DBUpdater, whose DoWork runs on a BackgroundWorker and writes progress
 * to stdout and errors to stderr. Application.Run keeps a message loop alive until the worker's
 * completion handler ends it. The exit code is 1 if either dialog is cancelled or any error is
 * reported.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Gallerex.Sdk;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Forms;
using Gallerex.Sdk.Rdb;

namespace UpdateDbExample
{
    // データクラス: one row of the table example_item (example_item.sql)
    public class ExampleItem
    {
        /// <summary>
        /// Table name the mapping config binds ExampleItem to.
        /// </summary>
        public static string TABLE_NAME = "example_item";

        public int id { get; set; }
        public string name { get; set; }
        public int price { get; set; }
    }

    // テーブルマッピング設定クラス
    public class ExampleTableMappingConfig : TableMappingConfig
    {
        public ExampleTableMappingConfig()
        {
            TableDictionary.Add(typeof(ExampleItem), ExampleItem.TABLE_NAME);
            // Display name under which the update dialog lists this type, since its checklist is
            // built from DataNameDictionary.
            DataNameDictionary.Add(typeof(ExampleItem), "品目");
            // Key columns of the table; "id" matches the property name.
            PrimaryKeyListDictionary.Add(typeof(ExampleItem), new List<string> { "id" });
        }
    }

    // The document whose records are written to the DB.
    public class ExampleDocument : DocTool
    {
        public List<ExampleItem> Items = new List<ExampleItem>
        {
            new ExampleItem { id = 1, name = "りんご", price = 120 },
            new ExampleItem { id = 2, name = "みかん", price = 80 },
            new ExampleItem { id = 3, name = "ぶどう", price = 300 },
        };

        /// <summary>
        /// Returns every item whatever type is asked for, which holds only while ExampleItem is the
        /// sole mapped type.
        /// </summary>
        public override List<object> GetDataList(Type type)
        {
            return Items.Cast<object>().ToList();
        }
    }

    /// <summary>
    /// Asks for the DB connection and the data to update, then writes the document to the DB,
    /// with the progress and error lines on the console.
    /// </summary>
    public static class Program
    {
        private static string Setting(string name, string defaultValue)
        {
            // A variable that is not set gives null, so the default is used.
            return Environment.GetEnvironmentVariable(name) ?? defaultValue;
        }

        /// <summary>
        /// The WinForms dialogs need a single-threaded apartment on the main thread.
        /// </summary>
        [STAThread]
        public static int Main()
        {
            ToolDataContainer.ToolName = "UpdateDbExample";

            FormDBConnection formDBConnection = new FormDBConnection(Setting("DB_SERVER", "localhost"),
                Setting("DB_USER", "backend"), Setting("DB_PASSWORD", "backend"), Setting("DB_NAME", "backend_test"));
            // Cancelling here ends the program before any database work.
            if (formDBConnection.ShowDialog() != DialogResult.OK)
            {
                return 1;
            }

            ExampleTableMappingConfig tableMappingConfig = new ExampleTableMappingConfig();
            FormUpdateDB formUpdateDB = new FormUpdateDB();
            formUpdateDB.SetupCheckedListBox(tableMappingConfig.DataNameDictionary);
            if (formUpdateDB.ShowDialog() != DialogResult.OK)
            {
                return 1;
            }

            int exitCode = 0;
            // exitCode is captured by the callbacks below, so an error reported from the worker
            // turns it to 1.
            DBUpdater updater = new DBUpdater
            {
                IsRemoveRecord = formUpdateDB.IsRemoveRecord,
                TypeList = formUpdateDB.UpdateTableTypeList,
                Comment = formUpdateDB.Comment,
                Server = formDBConnection.Server,
                User = formDBConnection.User,
                Password = formDBConnection.Password,
                DBName = formDBConnection.DatabaseName,
                TableMappingConfig = tableMappingConfig,
                OnGetDataList = new ExampleDocument().GetDataList,
            };
            // "{0,3}" right-aligns the percent in three characters, so 5 prints as "  5% ". Write
            // adds no newline because the messages carry their own.
            updater.OnReportUpdateDBProgressChanged = (worker, percent, message) => Console.Write("{0,3}% {1}", percent, message);
            updater.OnReportUpdateDBError = (worker, percent, message) =>
            {
                Console.Error.Write(message);
                exitCode = 1;
            };

            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += updater.UpdateDBDoWork;
            backgroundWorker.RunWorkerCompleted += (sender, e) =>
            {
                if (e.Error != null)
                {
                    Console.Error.WriteLine(e.Error.Message);
                    exitCode = 1;
                }
                // Ends the message loop started below, so Main can return the exit code.
                Application.ExitThread();
            };
            // Started before Application.Run, which blocks until the completion handler calls
            // ExitThread.
            backgroundWorker.RunWorkerAsync();
            Application.Run();

            return exitCode;
        }
    }
}
