// Stand-in for YamlSerializer of the System.Yaml.Serialization library, which no package registry
// serves. It holds only what Gallerex.Sdk.Message calls and hands the parsing on to YamlDotNet.
using System.Collections.Generic;
using System.IO;
using YamlDotNet.Core;
using YamlDotNet.Core.Events;
using YamlDotNet.Serialization;

namespace System.Yaml.Serialization
{
    public class YamlSerializer
    {
        /// <summary>
        /// Returns one object for each YAML document of the text. The n-th document is read as
        /// the n-th type; documents past the types given are read as plain objects.
        /// </summary>
        public object[] Deserialize(TextReader textReader, params Type[] types)
        {
            IDeserializer deserializer = new DeserializerBuilder().Build();
            Parser parser = new Parser(textReader);
            List<object> objectList = new List<object>();

            parser.Consume<StreamStart>();
            while (parser.Accept<DocumentStart>(out _))
            {
                Type type = objectList.Count < types.Length ? types[objectList.Count] : typeof(object);
                objectList.Add(deserializer.Deserialize(parser, type));
            }

            return objectList.ToArray();
        }
    }
}
