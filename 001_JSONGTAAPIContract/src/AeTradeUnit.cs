/*
 * Byte-sized units of a trade period: none, day, month or year.
 */
namespace JSON.GTA.API.Contract
{
    public enum AeTradeUnit : byte
    {
        None = 0,
        Day = 1,
        Month = 2,
        Year = 3
    }
}
