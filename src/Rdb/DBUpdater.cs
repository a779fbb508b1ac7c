/*
 * Runs as a BackgroundWorker DoWork handler that copies in-memory records into a MySQL database
 * table by table, then appends one history row naming the tables it changed. For each type in
 * TypeList it asks the OnGetDataList callback for the records, optionally empties the table, and
 * sends the records in batches of up to 1000 through QueryBuilder. Each batch runs in its own
 * transaction via UpdateDB, so a failing batch is rolled back alone while earlier batches stay
 * committed. Progress, errors and completion go out only through the three report delegates, which
 * start as empty delegates so they can be invoked with no subscriber.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient;
using System.Reflection;
using System.ComponentModel;
using Gallerex.Sdk.Data;
using System.Web.Script.Serialization;

namespace Gallerex.Sdk.Rdb
{
    public class DBUpdater
    {
        #region Events
        /// <summary>
        /// Must be assigned before UpdateDBDoWork runs: it is invoked with no null check, and the
        /// Count of the list it returns is read directly.
        /// </summary>
        public GetDataList OnGetDataList;
        #endregion

        #region Properties
        /// <summary>
        /// When true, each table that has records is truncated first and rows go in with INSERT.
        /// When false, rows go in with REPLACE, and table rows absent from the list remain.
        /// </summary>
        public bool IsRemoveRecord 
        { 
            get; 
            set; 
        }

        public List<Type> TypeList
        {
            get;
            set;
        }

        public string Comment
        {
            get;
            set;
        }

        public string Server
        {
            get;
            set;
        }

        public string User
        {
            get;
            set;
        }

        public string Password
        {
            get;
            set;
        }

        public string DBName
        {
            get;
            set;
        }

        /// <summary>
        /// Handed to the QueryBuilder, which looks up the table name by record type, and for
        /// DeleteAllQuery by the TypeList entry.
        /// </summary>
        public TableMappingConfig TableMappingConfig
        {
            get;
            set;
        }
        #endregion

        #region Delegates and Events
        public delegate List<object> GetDataList(Type type);
        #endregion

        #region Functions

        /// <summary>
        /// Runs every statement of one batch in one transaction, so they commit together. On any
        /// exception from a statement or the commit, the error is reported and the whole batch is
        /// rolled back. numRecord only feeds the progress message.
        /// </summary>
        private void UpdateDB(BackgroundWorker backgroundWorker, String connectionString, List<String> sqlList, int numRecord, Type type, int percent)
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                MySqlTransaction tran = conn.BeginTransaction();

                MySqlCommand cmd = conn.CreateCommand();
                cmd.Connection = conn;
                cmd.Transaction = tran;


                try
                {
                    foreach (String sql in sqlList)
                    {
                        cmd.CommandText = sql;
                        cmd.ExecuteNonQuery();
                    }
                    // Progress is reported only after the commit, so a complete message means the
                    // batch is stored.
                    tran.Commit();
                    String msg = String.Format("{0} complete... {1} records\n", type.Name, numRecord);
                    OnReportUpdateDBProgressChanged(backgroundWorker, percent, msg);
                }
                catch (Exception ex)
                {
                    String err = String.Format("{0} error... : {1}\n", type.Name, ex.Message);
                    OnReportUpdateDBError(backgroundWorker, percent, err);

                    try
                    {
                        tran.Rollback();
                    }
                    catch (MySqlException e2)
                    {
                        // 데이터베이스가 다운되었다든지(서버 장애, 네트웍 에러)
                        String err2 = String.Format("{0} error... : {1}\n", type.Name, e2.Message);
                        OnReportUpdateDBError(backgroundWorker, percent, err2);
                    }

                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Same transaction and reporting as the list overload, for one statement whose message
        /// text names the step, such as clearing the table.
        /// </summary>
        private void UpdateDB(BackgroundWorker backgroundWorker, String connectionString, String sql, String message, Type type, int percent)
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                MySqlTransaction tran = conn.BeginTransaction();

                MySqlCommand cmd = conn.CreateCommand();
                cmd.Connection = conn;
                cmd.Transaction = tran;


                try
                {
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    tran.Commit();
                    String msg = String.Format("{0} {1} complete... \n", type.Name, message);
                    OnReportUpdateDBProgressChanged(backgroundWorker, percent, msg);
                }
                catch (Exception ex)
                {
                    String err = String.Format("{0} error... : {1}\n", type.Name, ex.Message);
                    OnReportUpdateDBError(backgroundWorker, percent, err);

                    try
                    {
                        tran.Rollback();
                    }
                    catch (MySqlException e2)
                    {
                        // 데이터베이스가 다운되었다든지(서버 장애, 네트웍 에러)
                        String err2 = String.Format("{0} error... : {1}\n", type.Name, e2.Message);
                        OnReportUpdateDBError(backgroundWorker, percent, err2);
                    }

                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Reads TypeList, OnGetDataList, TableMappingConfig and the connection properties, which
        /// must be set beforehand. If the sender is not a BackgroundWorker, the report delegates
        /// receive null.
        /// </summary>
        public void UpdateDBDoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = sender as BackgroundWorker;

            String connectionString = QueryBuilder.MakeConnectString(Server, User, Password, DBName);

            List<Type> updatedTypeList = new List<Type>();

            QueryBuilder queryBuilder = new QueryBuilder(TableMappingConfig);
            List<String> sqlList = new List<String>();
            int percent = 0;

            for (int i = 0; i < TypeList.Count; i++)
            {
                sqlList.Clear();

                Type type = TypeList[i];
                List<object> dataList = OnGetDataList(type);

                // Percent counts finished types, not records. With 4 types it reports 25, 50, 75
                // and 100, and every batch of one type reports the same value.
                percent = (i + 1) * 100 / TypeList.Count;
                // A type with no records is skipped entirely: its table is left as it is even when
                // IsRemoveRecord is set, and the history does not name it.
                if (0 < dataList.Count)
                {
                    if (IsRemoveRecord == true)
                    {
                        String sql = queryBuilder.DeleteAllQuery(type);
                        
                        // The truncate runs ahead of the batches in its own call, so its effect
                        // does not depend on whether the batches succeed.
                        UpdateDB(backgroundWorker, connectionString, sql, "delete all records", type, percent);
                    }

                    // 1000개씩
                    int offset = 0;
                    while (offset < dataList.Count)
                    {
                        // For example, 2500 records give offsets 0, 1000 and 2000 with counts
                        // 1000, 1000 and 500, and each slice becomes one multi-row statement.
                        int count = Math.Min(1000, dataList.Count - offset);
                        List<object> rangeDataList = dataList.GetRange(offset, count);
                        sqlList.Clear();
                        
                        if (IsRemoveRecord == true)
                        {
                            sqlList.AddRange( queryBuilder.InsertQuery(rangeDataList) );
                        }
                        else
                        {
                            sqlList.AddRange(queryBuilder.ReplaceQuery(rangeDataList));
                        }
                        
                        UpdateDB(backgroundWorker, connectionString, sqlList, rangeDataList.Count, type, percent);

                        offset += 1000;
                    }

                    // Added once the batches have been sent. A batch that failed inside its
                    // transaction is only reported by UpdateDB and does not stop the loop.
                    updatedTypeList.Add(type);
                }
                
            }

            // The history row uses its own mapping config and is written even when no table
            // changed, in which case update_content holds an empty JSON array.
            QueryBuilder historyQueryBuilder = new QueryBuilder(new MasterHistoryTableMappingConfig());
            String name = Environment.UserName;
            String computer_name = Environment.MachineName;
            Type historyType = typeof(DataMasterHistory);
            String content = setupUpdateContent(updatedTypeList);
            DataMasterHistory dataMasterHistory = new DataMasterHistory() 
            {
                machine_name = computer_name,
                user_name = name, 
                update_date = DateTime.Now, 
                update_content = content,
                comment = this.Comment
            };

            sqlList.Clear();
            sqlList.Add(historyQueryBuilder.InsertQuery(dataMasterHistory));

            // Reported with the last type's percent, or 0 when TypeList is empty.
            UpdateDB(backgroundWorker, connectionString, sqlList, 1, historyType, percent);

            OnReportUpdateDBProgressChanged(backgroundWorker, percent, "all update complete...\n");
            OnReportUpdateDBProgressComplete(backgroundWorker);
        }


        /// <summary>
        /// Each type must expose a public TABLE_NAME field that can be read with a null instance,
        /// that is, a static field. The names come back as one JSON array string in TypeList order.
        /// </summary>
        private String setupUpdateContent(List<Type> typeList)
        {
            List<String> nameList = new List<String>();

            foreach (Type type in typeList)
            {
                FieldInfo fieldInfo = type.GetField("TABLE_NAME");
                String tableName = fieldInfo.GetValue(null) as String;
                nameList.Add(tableName);
            }
            
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            return serializer.Serialize(nameList);
        }
        #endregion

        #region Delegates and Events
        public delegate void ReportUpdateDBProgressChanged(BackgroundWorker backgroundWorker, int percent, String message);
        /// <summary>
        /// Starting with empty anonymous delegates lets UpdateDB and UpdateDBDoWork invoke these
        /// without null checks. Assigning null would make those calls throw.
        /// </summary>
        public ReportUpdateDBProgressChanged OnReportUpdateDBProgressChanged = delegate { };
        #endregion

        #region Delegates and Events
        public delegate void ReportUpdateDBProgressComplete(BackgroundWorker backgroundWorker);
        /// <summary>
        /// Invoked once, at the very end of UpdateDBDoWork, after the final all-complete progress
        /// message.
        /// </summary>
        public ReportUpdateDBProgressComplete OnReportUpdateDBProgressComplete = delegate { };
        #endregion

        #region Delegates and Events
        public delegate void ReportUpdateDBError(BackgroundWorker backgroundWorker, int percent, String message);
        /// <summary>
        /// Can fire twice for one batch: once for the failure, and again if the rollback itself
        /// throws a MySqlException.
        /// </summary>
        public ReportUpdateDBError OnReportUpdateDBError = delegate { };
        #endregion
    }
}
