/*
 * Registration statuses of a record; UNKNOWN is the only one.
 */
namespace Gallerex.Sdk.Codes
{
    // データ登録ステータス
    public enum DataStatusCode
    {
        UNKNOWN,
    }
}
