/*
 * Data contract serializing a PartyKinds value of type ThirdPartyKinds and an Identity string.
 */
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract.Entity
{
    [DataContract]
    public class GtaLoginForThirdPartyReq
    {
        [DataMember]
        public ThirdPartyKinds PartyKinds { get; set; }

        [DataMember]
        public string Identity { get; set; }
    }
}
