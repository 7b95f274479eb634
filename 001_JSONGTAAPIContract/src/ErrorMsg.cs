/*
 * Serializable error pairing an ErrorType with a message; the constructor sets both, and public
 * setters let later code or deserialization replace them.
 */
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 服务器返回的错误信息（回复的 Content-Type 含 error 时）
    /// </summary>
    [DataContract]
    public class ErrorMsg
    {
        public ErrorMsg(ErrorType type, string message)
        {
            Type = type;
            Message = message;
        }

        [DataMember]
        public ErrorType Type { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
