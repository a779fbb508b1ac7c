/*
 * The two sort directions, ascending and descending.
 */
namespace Gallerex.Sdk.Util
{
    public enum SortOrder
    {
        ASC,
        DESC,
    }
}
