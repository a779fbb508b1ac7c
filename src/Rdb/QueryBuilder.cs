/*
 * Builds MySQL statement text from plain objects by reflection, turning each public instance field
 * and property into a column named after the member, with values written inline as literals rather
 * than parameters. A TableMappingConfig supplies the table name for each runtime type and, for
 * UPDATE and DELETE, the primary-key member names. Every built statement is also written with a
 * timestamp through the Default trace listener, whose log file the static constructor sets once
 * per process to query.log in the current directory. GetQuery turns a whole list of objects into
 * one multi-row INSERT or REPLACE statement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Globalization;
using System.Diagnostics;
using MySql.Data.MySqlClient;

namespace Gallerex.Sdk.Rdb
{
    public class QueryBuilder
    {
        /// <summary>
        /// Shared by all instances. It is the Default listener from Trace.Listeners, so other Trace
        /// output routed through it also goes to query.log.
        /// </summary>
        private static DefaultTraceListener traceListener
        {
            get;
            set;
        }

        private TableMappingConfig tableMappingConfig;

        /// <summary>
        /// Runs once before the class is first used and fixes the log path from the current
        /// directory at that moment. It expects a listener named Default in Trace.Listeners;
        /// without it, the cast gives null and setting LogFileName throws.
        /// </summary>
        static QueryBuilder()
        {
            String path = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "query.log");
            traceListener = Trace.Listeners["Default"] as DefaultTraceListener;
            traceListener.LogFileName = path;
        }

        /// <summary>
        /// Uses a 24-hour clock. Milliseconds and DateTime.Kind are dropped, so two values within
        /// the same second produce the same text.
        /// </summary>
        public static String dateTimeString(DateTime dateTime)
        {
            return dateTime.ToString("yyyy-MM-dd HH:mm:ss");

        }

        public QueryBuilder(TableMappingConfig tableMappingConfig)
        {
            this.tableMappingConfig = tableMappingConfig;
        }

        /// <summary>
        /// DateTime.Now here is formatted with the current culture, unlike the DateTime values
        /// inside the queries.
        /// </summary>
        private void TraceQuery(String query)
        {
            String message = String.Format("[{0}] {1}", DateTime.Now, query);
            traceListener.WriteLine(message);
        }

        /// <summary>
        /// Values are inserted into the string exactly as given. pooling=false makes each
        /// MySqlConnection open a new physical connection, and DBUpdater opens one for each
        /// UpdateDB call.
        /// </summary>
        public static String MakeConnectString(string server, string user, string password, string databaseName)
        {
            return String.Format("Server={0};User id={1}; Password={2}; database={3}; pooling=false", server, user, password, databaseName);
        }
        
        /// <summary>
        /// Builds a single-row INSERT for one object. The table comes from the object's runtime
        /// type, not from the type of the variable passed in.
        /// </summary>
        public String InsertQuery(object obj)
        {

            Type type = obj.GetType();
            String tableName = tableMappingConfig.TableDictionary[type];
            // Column order follows the order reflection returns. Columns and values stay aligned
            // because both are appended in the same pass over this array.
            MemberInfo[] memberInfos = type.GetMembers(BindingFlags.Instance | BindingFlags.Public);

            StringBuilder columnStringBuilder = new StringBuilder();
            StringBuilder valueStringBuilder = new StringBuilder();

            for (int i = 0; i < memberInfos.Length; i++)
            {
                MemberInfo memberInfo = memberInfos[i];
                // Methods, constructors and events among the public members are skipped, so only
                // fields and properties become columns.
                if (memberInfo.MemberType == MemberTypes.Property || memberInfo.MemberType == MemberTypes.Field)
                {
                    // InvokeMember is called with GetProperty and GetField, so values are read by
                    // member name on the given object.
                    Object value = type.InvokeMember(memberInfo.Name, System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.GetField, null, obj, null);
                    columnStringBuilder.Append(memberInfo.Name);

                    // Strings, chars, Guids and enum names are escaped and quoted, DateTime values
                    // are formatted and quoted, and null becomes the SQL keyword null. Any other
                    // value is written with its invariant-culture text.
                    if (value is String || value is char || value is Guid || value is Enum)
                    {
                        String str = value.ToString();
                        str = MySqlHelper.EscapeString(str);

                        valueStringBuilder.Append('\'');
                        valueStringBuilder.Append(str);
                        valueStringBuilder.Append('\'');
                    }
                    else if (value is DateTime)
                    {
                        String str = dateTimeString((DateTime)value);
                        valueStringBuilder.Append('\'');
                        valueStringBuilder.Append(str);
                        valueStringBuilder.Append('\'');
                    }
                    else if (value == null)
                    {
                        valueStringBuilder.Append("null");
                    }
                    else
                    {
                        // This branch covers numbers and other values. The invariant culture keeps
                        // a dot as the decimal point, so 1.5 stays 1.5 even under a culture that
                        // writes 1,5.
                        valueStringBuilder.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
                    }

                    // A comma follows only when a field or property comes later in the members.
                    if (memberInfos.Skip(i + 1).Any(m => m.MemberType == MemberTypes.Property || m.MemberType == MemberTypes.Field))
                    {
                        columnStringBuilder.Append(',');
                        valueStringBuilder.Append(',');
                    }
                }
            }

            // For fields a=1 and b="x" on a type mapped to t, the result is INSERT INTO t (a,b)
            // values (1,'x').
            StringBuilder queryStringBuilder = new StringBuilder();
            queryStringBuilder.Append("INSERT INTO ");
            queryStringBuilder.Append(tableName);
            queryStringBuilder.Append(" (");
            queryStringBuilder.Append(columnStringBuilder.ToString());
            queryStringBuilder.Append(") values (");
            queryStringBuilder.Append(valueStringBuilder.ToString());
            queryStringBuilder.Append(")");

            String query = queryStringBuilder.ToString();

            TraceQuery(query);

            return query;

        }

        /// <summary>
        /// Sets every non-key field and property and filters on all key ones. Key names from
        /// PrimaryKeyListDictionary must match member names exactly, because List.Contains compares
        /// them case-sensitively.
        /// </summary>
        public String UpdateQuery(object obj)
        {
            Type type = obj.GetType();
            String tableName = tableMappingConfig.TableDictionary[type];
            List<String> primaryKeyList = tableMappingConfig.PrimaryKeyListDictionary[type];
            MemberInfo[] memberInfos = type.GetMembers(BindingFlags.Instance | BindingFlags.Public);

            StringBuilder queryStringBuilder = new StringBuilder();

            List<String> predicatedKeyList = new List<String>();
            List<String> updateKeyList = new List<String>();

            // The first pass only sorts member names into key and non-key lists. Values are read
            // by name in the two loops that follow.
            for (int i = 0; i < memberInfos.Length; i++)
            {
                MemberInfo memberInfo = memberInfos[i];
                if (memberInfo.MemberType == MemberTypes.Property || memberInfo.MemberType == MemberTypes.Field)
                {
                    if (primaryKeyList.Contains(memberInfo.Name) == true)
                    {
                        predicatedKeyList.Add(memberInfo.Name);
                    }
                    else
                    {
                        updateKeyList.Add(memberInfo.Name);
                    }
                }
            }

            queryStringBuilder.Append("UPDATE ");
            queryStringBuilder.Append(tableName);
            queryStringBuilder.Append(" SET ");

            // The commas here depend on positions in updateKeyList, which holds only fields and
            // properties, so a plain index check is enough.
            for (int i = 0; i < updateKeyList.Count; i++)
            {
                String key = updateKeyList[i];
                Object value = type.InvokeMember(key, System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.GetField, null, obj, null);

                queryStringBuilder.Append(key);
                queryStringBuilder.Append('=');

                if (value is String || value is char || value is Guid || value is Enum)
                {
                    String str = value.ToString();
                    str = MySqlHelper.EscapeString(str);

                    queryStringBuilder.Append('\'');
                    queryStringBuilder.Append(str);
                    queryStringBuilder.Append('\'');
                }
                else if (value is DateTime)
                {
                    String str = dateTimeString((DateTime)value);
                    queryStringBuilder.Append('\'');
                    queryStringBuilder.Append(str);
                    queryStringBuilder.Append('\'');
                }
                else if (value == null)
                {
                    queryStringBuilder.Append("null");
                }
                else
                {
                    queryStringBuilder.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
                }

                if (i + 1 < updateKeyList.Count)
                {
                    queryStringBuilder.Append(',');
                }
            }

            // For key id=7 and other members name and rank, the result is UPDATE t SET
            // name='x',rank=2 where id=7.
            queryStringBuilder.Append(" where ");

            // With several keys, each condition is joined by and, so all key values must match the
            // same row.
            for (int i = 0; i < predicatedKeyList.Count; i++)
            {
                String pk = predicatedKeyList[i];
                Object value = type.InvokeMember(pk, System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.GetField, null, obj, null);

                queryStringBuilder.Append(pk);
                queryStringBuilder.Append('=');

                if (value is String || value is char || value is Guid || value is Enum)
                {
                    String str = value.ToString();
                    str = MySqlHelper.EscapeString(str);

                    queryStringBuilder.Append('\'');
                    queryStringBuilder.Append(str);
                    queryStringBuilder.Append('\'');
                }
                else if (value is DateTime)
                {
                    String str = dateTimeString((DateTime)value);
                    queryStringBuilder.Append('\'');
                    queryStringBuilder.Append(str);
                    queryStringBuilder.Append('\'');
                }
                else if (value == null)
                {
                    queryStringBuilder.Append("null");
                }
                else
                {
                    queryStringBuilder.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
                }

                if (i + 1 < predicatedKeyList.Count)
                {
                    queryStringBuilder.Append(" and ");
                }
            }

            String query = queryStringBuilder.ToString();

            TraceQuery(query);
            return query;

        }

        /// <summary>
        /// Builds a DELETE limited to the rows whose key fields and properties equal the object's
        /// values. Non-key members are neither read nor written.
        /// </summary>
        public String RemoveQuery(object obj)
        {
            Type type = obj.GetType();
            String tableName = tableMappingConfig.TableDictionary[type];
            List<String> primaryKeyList = tableMappingConfig.PrimaryKeyListDictionary[type];
            MemberInfo[] memberInfos = type.GetMembers(BindingFlags.Instance | BindingFlags.Public);

            StringBuilder queryStringBuilder = new StringBuilder();

            List<String> predicatedKeyList = new List<String>();


            for (int i = 0; i < memberInfos.Length; i++)
            {
                MemberInfo memberInfo = memberInfos[i];
                if (memberInfo.MemberType == MemberTypes.Property || memberInfo.MemberType == MemberTypes.Field)
                {
                    if (primaryKeyList.Contains(memberInfo.Name) == true)
                    {
                        predicatedKeyList.Add(memberInfo.Name);
                    }
                }
            }


            queryStringBuilder.Append("DELETE FROM ");
            queryStringBuilder.Append(tableName);
            queryStringBuilder.Append(" where ");

            for (int i = 0; i < predicatedKeyList.Count; i++)
            {
                String pk = predicatedKeyList[i];
                Object value = type.InvokeMember(pk, System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.GetField, null, obj, null);

                queryStringBuilder.Append(pk);
                queryStringBuilder.Append('=');

                if (value is String || value is char || value is Guid || value is Enum)
                {
                    String str = value.ToString();
                    str = MySqlHelper.EscapeString(str);

                    queryStringBuilder.Append('\'');
                    queryStringBuilder.Append(str);
                    queryStringBuilder.Append('\'');
                }
                else if (value is DateTime)
                {
                    String str = dateTimeString((DateTime)value);
                    queryStringBuilder.Append('\'');
                    queryStringBuilder.Append(str);
                    queryStringBuilder.Append('\'');
                }
                else if (value == null)
                {
                    queryStringBuilder.Append("null");
                }
                else
                {
                    queryStringBuilder.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
                }

                if (i + 1 < predicatedKeyList.Count)
                {
                    queryStringBuilder.Append(" and ");
                }
            }

            String query = queryStringBuilder.ToString();

            TraceQuery(query);
            return query;
        }

        /// <summary>
        /// TRUNCATE empties the whole table without a row filter. MySQL commits it implicitly, so
        /// rolling back the surrounding transaction does not restore the rows.
        /// </summary>
        public String DeleteAllQuery(Type type)
        {
            String tableName = tableMappingConfig.TableDictionary[type];

            StringBuilder queryStringBuilder = new StringBuilder();

            queryStringBuilder.Append("TRUNCATE TABLE ");
            queryStringBuilder.Append(tableName);

            String query = queryStringBuilder.ToString();

            TraceQuery(query);
            return query;
        }



        /// <summary>
        /// Returns at most one statement, built by GetQuery for the whole list.
        /// </summary>
        public List<String> InsertQuery(List<object> list)
        {
            return GetQuery(list, QueryType.INSERT);
        }

        /// <summary>
        /// Same as the list InsertQuery but with REPLACE, which in MySQL deletes an existing row
        /// with the same primary or unique key before inserting the new one.
        /// </summary>
        public List<String> ReplaceQuery(List<object> list)
        {
            return GetQuery(list, QueryType.REPLACE);
        }

        /// <summary>
        /// Returns an empty list for empty input, and otherwise exactly one statement holding all
        /// the rows. The table and column list come from the first element's type, and each row is
        /// read through that same type, so every element must share it.
        /// </summary>
        private List<String> GetQuery(List<object> list, QueryType queryType)
        {
            List<String> sqlList = new List<String>();
            if(list.Count <= 0)
            {
                return sqlList;
            }
            Type type = list[0].GetType();
            String tableName = tableMappingConfig.TableDictionary[type];

            // The column header uses the same field-and-property filter as the row loop below, so
            // each row's values line up with it.
            List<String> columnList = GetColumnsList(type);

            StringBuilder columnStringBuilder = new StringBuilder();

            for (int i = 0; i < columnList.Count; i++)
            {
                columnStringBuilder.Append( columnList[i] );

                if (i + 1 < columnList.Count)
                {
                    columnStringBuilder.Append(',');
                }
            }

            StringBuilder valueStringBuilder = new StringBuilder();
            
            
            for (int j = 0; j < list.Count; j++)
            {
                Object obj = list[j];
                
                // Fetched again for every row, but always for the first element's type, so the
                // order matches the header.
                MemberInfo[] memberInfos = type.GetMembers(BindingFlags.Instance | BindingFlags.Public);
                
                StringBuilder rowValueStringBuilder = new StringBuilder();
                
                for (int i = 0; i < memberInfos.Length; i++)
                {
                   
                    MemberInfo memberInfo = memberInfos[i];
                    if (memberInfo.MemberType == MemberTypes.Property || memberInfo.MemberType == MemberTypes.Field)
                    {
                        Object value = type.InvokeMember(memberInfo.Name, System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.GetField, null, obj, null);
                        
                        if (value is String || value is char || value is Guid || value is Enum)
                        {
                            String str = value.ToString();
                            str = MySqlHelper.EscapeString(str);

                            rowValueStringBuilder.Append('\'');
                            rowValueStringBuilder.Append(str);
                            rowValueStringBuilder.Append('\'');
                        }
                        else if (value is DateTime)
                        {
                            String str = dateTimeString((DateTime)value);
                            
                            rowValueStringBuilder.Append('\'');
                            rowValueStringBuilder.Append(str);
                            rowValueStringBuilder.Append('\'');
                        }
                        else if (value == null)
                        {
                            rowValueStringBuilder.Append("null");
                        }
                        else
                        {
                            rowValueStringBuilder.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
                        }

                        // A comma follows a value only when a field or property comes later, so
                        // methods or events listed last leave no trailing comma.
                        if (memberInfos.Skip(i + 1).Any(m => m.MemberType == MemberTypes.Property || m.MemberType == MemberTypes.Field))
                        {
                            rowValueStringBuilder.Append(',');
                        }
                    }
                }
                
                // Each row becomes a parenthesized group, and groups are joined by commas. Two
                // objects give (1,'a'),(2,'b').
                valueStringBuilder.Append("(");
                valueStringBuilder.Append(rowValueStringBuilder);
                valueStringBuilder.Append(")");
                if (j + 1 < list.Count)
                {
                    valueStringBuilder.Append(',');
                }
            }

            StringBuilder queryStringBuilder = new StringBuilder();
            // The QueryType value is appended through its text, which supplies the statement
            // keyword, INSERT or REPLACE.
            queryStringBuilder.Append(queryType);
            queryStringBuilder.Append(" INTO ");
            queryStringBuilder.Append(tableName);
            queryStringBuilder.Append(" (");
            queryStringBuilder.Append(columnStringBuilder);
            queryStringBuilder.Append(") values ");
            queryStringBuilder.Append(valueStringBuilder);

            String query = queryStringBuilder.ToString();

            TraceQuery(query);

            sqlList.Add(query);
            return sqlList;
        }

        /// <summary>
        /// Collects the public instance field and property names in reflection order, with the same
        /// filter the row loops apply.
        /// </summary>
        private List<String> GetColumnsList(Type type)
        {
            List<String> columnList = new List<String>();
            MemberInfo[] memberInfos = type.GetMembers(BindingFlags.Instance | BindingFlags.Public);


            for (int i = 0; i < memberInfos.Length; i++)
            {

                MemberInfo memberInfo = memberInfos[i];
                if (memberInfo.MemberType == MemberTypes.Property || memberInfo.MemberType == MemberTypes.Field)
                {
                    columnList.Add( memberInfo.Name );
                }
            }
            return columnList;
        }




    }
}
