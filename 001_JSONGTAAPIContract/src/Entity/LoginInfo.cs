/*
 * Data contract with settable Account and Password strings, both serialized as members.
 */
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract.Entity
{
    [DataContract]
    public class LoginInfo
    {
        [DataMember]
        public string Account { get; set; }

        [DataMember]
        public string Password { get; set; }
    }
}
