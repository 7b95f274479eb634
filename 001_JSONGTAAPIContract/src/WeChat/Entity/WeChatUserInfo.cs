/*
 * Data contract class declaring no members, so it serializes empty.
 */
using System.Runtime.Serialization;

namespace JSON.WeChat.Entity
{
    [DataContract]
    public class WeChatUserInfo
    {
    }
}
