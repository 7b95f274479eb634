/*
 * Enum with one member, Unknown, equal to the default zero.
 */
namespace JSON.GW.API.WeChat.Entity
{
    public enum ShopType
    {
        Unknown = 0
    }
}
