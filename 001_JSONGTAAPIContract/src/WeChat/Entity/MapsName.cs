/*
 * Enum declaring no named members; default(MapsName) is zero.
 */
namespace JSON.WeChat.Entity
{
    public enum MapsName
    {
    }
}
