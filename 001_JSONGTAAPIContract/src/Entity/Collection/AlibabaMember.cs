/*
 * Carries an Alibaba member's identity and token state through CollectionBoxClient calls such as
 * GetAccessToken, SaveAliMember and PostponeToken. All nine properties are marked DataMember, so a
 * DataContractSerializer includes every one of them.
 */
using System;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract.Entity.Collection
{
    [DataContract]
    public class AlibabaMember
    {
        [DataMember]
        public long AliId { get; set; }
        [DataMember]
        public int UserId { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string AccessToken { get; set; }
        [DataMember]
        public string RefreshTtoken { get; set; }
        [DataMember]
        public string ResourceOwner { get; set; }
        [DataMember]
        public int ExpiresIn { get; set; }
        [DataMember]
        public DateTime RefreshTokenTimeout { get; set; }
        [DataMember]
        public string MemberId { get; set; }
    }
}
