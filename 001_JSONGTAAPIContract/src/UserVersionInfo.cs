/*
 * Data contract carrying a VersionId string and a MustUpdate boolean flag.
 */
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    [DataContract]
    public class UserVersionInfo
    {
        [DataMember]
        public string VersionId { get; set; }

        [DataMember]
        public bool MustUpdate { get; set; }
    }
}
