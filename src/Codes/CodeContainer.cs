/*
 * Keeps the display names of data status codes for each tool language. The static constructor
 * builds one container for ja and one for en. Each container holds a full name and a short name
 * per code, in two dictionaries keyed by the code. GetCodeContainer hands back the prebuilt
 * container. A language with no container makes the dictionary lookup throw KeyNotFoundException.
 */
using System.Collections.Generic;

namespace Gallerex.Sdk.Codes
{
    /// <summary>
    /// The names of the codes in one language. GetCodeContainer hands out the same container for
    /// a language each time.
    /// </summary>
    public class CodeContainer
    {
        private static Dictionary<LanguageCode, CodeContainer> codeContainerDictionary = new Dictionary<LanguageCode, CodeContainer>();

        static CodeContainer()
        {
            CodeContainer ja = new CodeContainer();
            ja.AddDataStatusCode(DataStatusCode.UNKNOWN, "不明", "不");
            codeContainerDictionary.Add(LanguageCode.ja, ja);

            CodeContainer en = new CodeContainer();
            en.AddDataStatusCode(DataStatusCode.UNKNOWN, "Unknown", "UNK");
            codeContainerDictionary.Add(LanguageCode.en, en);
        }

        public static CodeContainer GetCodeContainer(LanguageCode languageCode)
        {
            return codeContainerDictionary[languageCode];
        }

        /// <summary>
        /// Private, so only the static constructor creates containers and every caller shares them.
        /// </summary>
        private CodeContainer()
        {
            DataStatusCodeDictionary = new Dictionary<DataStatusCode, DocCode<DataStatusCode>>();
            DataStatusCodeShortDictionary = new Dictionary<DataStatusCode, DocCode<DataStatusCode>>();
        }

        // データ登録ステータス名
        public Dictionary<DataStatusCode, DocCode<DataStatusCode>> DataStatusCodeDictionary { get; private set; }

        // データ登録ステータス略称
        public Dictionary<DataStatusCode, DocCode<DataStatusCode>> DataStatusCodeShortDictionary { get; private set; }

        /// <summary>
        /// Both dictionaries get an entry for the code, and Dictionary.Add throws if the same code
        /// is added twice.
        /// </summary>
        private void AddDataStatusCode(DataStatusCode code, string codeName, string shortName)
        {
            DataStatusCodeDictionary.Add(code, new DocCode<DataStatusCode>(code, codeName));
            DataStatusCodeShortDictionary.Add(code, new DocCode<DataStatusCode>(code, shortName));
        }
    }
}
