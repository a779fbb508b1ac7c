/*
 * Loads the tool's message catalog once from the project resources and shares it through the
 * static Instance.
 */
using System.Yaml.Serialization;
using Gallerex.Sdk.Codes;

namespace Gallerex.Sdk.Message
{
	public class ToolMessageContainer : MessageContainer<ToolMessageCode>
	{
		public ToolMessageContainer()
		{
			this.DocMessageDictionary = LoadMessage(Properties.Resources.tool_message);
		}

		static private ToolMessageContainer instance = new ToolMessageContainer();
		static public ToolMessageContainer Instance
		{
			get { return instance; }
		}
	}
}
