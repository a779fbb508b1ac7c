namespace Gallerex.Sdk.Rdb
{
    /// <summary>
    /// The SQL verb of QueryBuilder's multi-row statements: the member name is written as is.
    /// </summary>
    public enum QueryType
    {
        INSERT,
        REPLACE,
    }
}
