/*
 * Registers the master_history record type with the RDB table mapping: the config's constructor
 * adds the table name, the display name and the primary key list for DataMasterHistory to the
 * three dictionaries the base constructor creates. The data class itself is a plain property bag.
 */
using System;
using System.Collections.Generic;

namespace Gallerex.Sdk.Data
{
    // テーブルマッピング設定クラス
    public sealed class MasterHistoryTableMappingConfig : Gallerex.Sdk.Rdb.TableMappingConfig
    {
        public MasterHistoryTableMappingConfig()
            : base()
        {
            // Dictionary.Add throws on a duplicate key, but each new config instance starts with
            // empty dictionaries, so this runs once per instance.
            this.TableDictionary.Add(typeof(DataMasterHistory), DataMasterHistory.TABLE_NAME);
            this.DataNameDictionary.Add(typeof(DataMasterHistory), DataMasterHistory.DATA_NAME);
            this.PrimaryKeyListDictionary.Add(typeof(DataMasterHistory), DataMasterHistory.PrimaryKeyList);
        }
    }

    // データクラス
    public class DataMasterHistory
    {
        public static string DATA_NAME = "マスターデータヒストリ";
        public static string TABLE_NAME = "master_history";

        /// <summary>
        /// Builds a new list on every read, so a caller that changes the returned list does not
        /// affect later reads.
        /// </summary>
        public static List<string> PrimaryKeyList
        {
            get
            {
                List<string> list = new List<string>(new string[]
                                    {
                                        "id"
                                    }
                );
                return list;
            }
        }

        public string machine_name { get; set; }
        public string user_name { get; set; }
        public DateTime update_date { get; set; }
        public string update_content { get; set; }
        public string comment { get; set; }
    }
}
