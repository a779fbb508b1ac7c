/*
 * Holds tool-wide settings in static properties. LanguageCode is ja until it is changed, and
 * ToolName is null until it is set.
 */
using System;
using Gallerex.Sdk.Codes;

namespace Gallerex.Sdk
{
    public class ToolDataContainer
    {
        static ToolDataContainer()
        {
            LanguageCode = LanguageCode.ja;
        }

        public static String ToolName
        {
            get;
            set;
        }

        public static LanguageCode LanguageCode
        {
            get;
            set;
        }
    }
}
