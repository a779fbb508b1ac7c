/*
 * Holds three maps keyed by record type: table name, display name and primary key columns. All
 * three are created empty in the constructor so that subclass constructors can add their entries.
 */
using System;
using System.Collections.Generic;

namespace Gallerex.Sdk.Rdb
{
    public abstract class TableMappingConfig
    {
        // 関係テーブル名
        public Dictionary<Type, string> TableDictionary { get; set; }

        // データ名
        public Dictionary<Type, string> DataNameDictionary { get; set; }

        // テーブルのプライマリキー
        public Dictionary<Type, List<string>> PrimaryKeyListDictionary { get; set; }

        protected TableMappingConfig()
        {
            TableDictionary = new Dictionary<Type, string>();
            DataNameDictionary = new Dictionary<Type, string>();
            PrimaryKeyListDictionary = new Dictionary<Type, List<string>>();
        }
    }
}
