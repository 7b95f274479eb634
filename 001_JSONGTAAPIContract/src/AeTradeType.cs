/*
 * Enumerates kinds of trade as byte values, with None at zero as the unset default.
 */
namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 交易类型
    /// </summary>
    public enum AeTradeType : byte
    {
        None = 0,
        New = 1,
        Renew = 2,
        Upgrade = 3,
        Gift = 4,
        AutoRenew = 5,
        Review = 6
    }
}
