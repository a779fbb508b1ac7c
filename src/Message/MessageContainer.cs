/*
 * Base for message catalogs: a subclass loads a YAML document that maps each message code to its
 * texts per language, and GetMessage picks the text for the language in
 * ToolDataContainer.LanguageCode. Subclasses must assign DocMessageDictionary in their constructor
 * before any lookup.
 */
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Properties;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml.XPath;
using System.Yaml.Serialization;

namespace Gallerex.Sdk.Message
{
    public abstract class MessageContainer<T>
    {
        protected MessageContainer()
        {
        }

        protected static Dictionary<T, DocMessage> LoadMessage(string yaml)
        {
            YamlSerializer yamlSerializer = new YamlSerializer();
            Dictionary<T, DocMessage> docMessageDictionary = null;
            using (StringReader sr = new StringReader(yaml))
            {
                // Deserialize returns an array of documents; only the first is used, and the as
                // cast yields null if it is not the expected dictionary type.
                object[] objs = yamlSerializer.Deserialize(sr, typeof(Dictionary<T, DocMessage>));
                docMessageDictionary = objs[0] as Dictionary<T, DocMessage>;
            }

            return docMessageDictionary;
        }

        protected class DocMessage
        {
            public Dictionary<LanguageCode, string> MessageDictionary
            {
                get;
                set;
            }
        }

        protected Dictionary<T, DocMessage> DocMessageDictionary
        {
            get;
            set;
        }

        /// <summary>
        /// Returns an empty string for an unknown code; a known code with no text for the current
        /// language throws KeyNotFoundException from the indexer.
        /// </summary>
        public string GetMessage(T messageCode)
        {
            string message = "";
            if (this.DocMessageDictionary.ContainsKey(messageCode) == true)
            {
                DocMessage docMessage = this.DocMessageDictionary[messageCode];
                LanguageCode languageCode = ToolDataContainer.LanguageCode;
                message = docMessage.MessageDictionary[languageCode];
            }
            return message;
        }
    }
}
