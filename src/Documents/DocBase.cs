/*
 * Base for document records: it keeps a data status code and a modified flag. Setting the status
 * raises the flag, and ResetModified clears it. The status's full and short display names are
 * looked up in the code container for the tool's current language code. XmlIgnore keeps the flag
 * and the derived names out of XML serialization. The two protected helpers convert struct values
 * to and from strings through their TypeDescriptor converters.
 */
using System;
using Gallerex.Sdk.Codes;
using System.Xml.Serialization;
using System.ComponentModel;
using Gallerex.Sdk.Util;

namespace Gallerex.Sdk.Documents
{
    public abstract class DocBase
    {
        public abstract int Id { get; }

        /// <summary>
        /// Every record starts as UNKNOWN until a status is assigned.
        /// </summary>
        protected DataStatusCode dataStatusCode = DataStatusCode.UNKNOWN;

        protected bool modified = false;
        [XmlIgnore]
        public bool Modified
        {
            get
            {
                return modified;
            }
        }

        public void ResetModified()
        {
            modified = false;
        }

        public static DocBase Copy(DocBase src, DocBase dst)
        {
            // Copying is delegated to Util.Copy; the same dst instance is returned so calls can be
            // chained.
            Util.Util.Copy(src, dst);

            return dst;
        }

        protected DocBase()
        {
        }

        // データ登録ステータス
        public virtual DataStatusCode DataStatusCode
        {
            get
            {
                return dataStatusCode;
            }
            set
            {
                dataStatusCode = value;
                // Any assignment marks the record modified, even one that repeats the current
                // value.
                modified = true;
            }
        }

        // データ登録ステータス名
        [XmlIgnore]
        public String DataStatusCodeName
        {
            get
            {
                CodeContainer codeContainer = CodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
                // The dictionary indexer throws KeyNotFoundException if the status has no entry
                // for the current language.
                DocCode<DataStatusCode> code = codeContainer.DataStatusCodeDictionary[DataStatusCode];
                return code.codeName;
            }
        }

        // データ登録ステータス略称
        [XmlIgnore]
        public String DataStatusCodeShortName
        {
            get
            {
                CodeContainer codeContainer = CodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
                DocCode<DataStatusCode> code = codeContainer.DataStatusCodeShortDictionary[DataStatusCode];
                return code.codeName;
            }
        }

        protected static String ConvertToString<T>(T value) where T : struct
        {
            return TypeDescriptor.GetConverter(typeof(T)).ConvertToString(value);
        }

        protected static T ConvertFromString<T>(String value) where T : struct
        {
            // The converter result is unboxed to T, so a string the converter cannot parse throws
            // rather than returning a default.
            return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(value);
        }
    }
}
