/*
 * Base for XML-backed documents. Save writes the object as indented UTF-8 XML with an
 * XmlSerializer built for the type argument, and clears the modified state only after a successful
 * write. Load deserializes a file into T and then calls the virtual OnLoaded, which by default
 * clears the modified flag. Both methods catch every exception, print its message to the console
 * and signal failure by returning false or default(T). The list helpers let subclasses fold their
 * records' flags into their own Modified and ResetModified overrides.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
using Gallerex.Sdk.Util;
using Gallerex.Sdk.Codes;

namespace Gallerex.Sdk.Documents
{
    /// <summary>
    /// XMLドキュメント、XMLファイルのベースクラス
    /// </summary>
    public abstract class DocTool
    {
        protected bool modified = false;

        public abstract List<Object> GetDataList(Type type);

        public virtual bool Save<T>(String filename) where T : DocTool
        {
            try
            {
                using (XmlTextWriter xmlWriter = new XmlTextWriter(filename, System.Text.Encoding.UTF8))
                {
                    // T must be this object's type or one the serializer accepts for it; a
                    // mismatch throws inside Serialize and ends up as a false return.
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    xmlWriter.Formatting = System.Xml.Formatting.Indented;
                    serializer.Serialize(xmlWriter, this);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }

            // Virtual, so a subclass override can also clear its records' flags; a failed save
            // leaves everything marked modified.
            ResetModified();

            return true;
        }

        public static T Load<T>(String filename) where T : DocTool
        {
            T document = default(T);

            try
            {
                using (XmlTextReader xmlReader = new XmlTextReader(filename))
                {
                    // With no resolver, external entities and DTDs referenced by the file are not
                    // fetched.
                    xmlReader.XmlResolver = null;
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    document = serializer.Deserialize(xmlReader) as T;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return default(T);
            }

            // Runs only after a successful deserialize, so subclasses can rebuild derived state
            // before the document is returned.
            document.OnLoaded();

            return document;
        }

        protected bool GetModified<T>(List<T> docBaseList) where T : DocBase
        {
            foreach (T docBase in docBaseList)
            {
                if (docBase.Modified)
                {
                    return true;
                }
            }

            return false;
        }

        protected void ResetModified<T>(List<T> docBaseList) where T : DocBase
        {
            foreach (T docBase in docBaseList)
            {
                if (docBase.Modified)
                {
                    docBase.ResetModified();
                }
            }
        }

        [XmlIgnore]
        public virtual bool Modified
        {
            get
            {
                // The base reports only its own flag; subclasses override this to include their
                // records, for example through GetModified.
                if (modified)
                {
                    return true;
                }

                return false;
            }
        }

        public virtual void ResetModified()
        {
            modified = false;
        }

        public virtual void OnLoaded()
        {
            ResetModified();
        }
    }
}
