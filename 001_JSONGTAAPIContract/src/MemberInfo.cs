/*
 * Member identity whose constructor sets Id, Account and Password; the private setters stop other
 * code from changing them, while DataContractSerializer can still fill them when deserializing.
 */
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 会员身份：每次调用都以它的 Id、账号和密码签名
    /// </summary>
    [DataContract]
    public class MemberInfo
    {
        public MemberInfo(int id, string account, string password)
        {
            Id = id;
            Account = account;
            Password = password;
        }

        [DataMember]
        public int Id { get; private set; }

        [DataMember]
        public string Account { get; private set; }

        [DataMember]
        public string Password { get; private set; }
    }
}
