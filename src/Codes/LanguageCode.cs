/*
 * Tool languages; CodeContainer builds names for both.
 */
namespace Gallerex.Sdk.Codes
{
    // ツールの言語
    public enum LanguageCode
    {
        ja,
        en,
    }
}
