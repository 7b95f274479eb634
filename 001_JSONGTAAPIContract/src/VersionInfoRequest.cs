/*
 * Data contract carrying MemberId, CurrentVersion and a byte Level, which limits Level to 0
 * through 255.
 */
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    [DataContract]
    public class VersionInfoRequest
    {
        [DataMember]
        public int MemberId { get; set; }

        [DataMember]
        public string CurrentVersion { get; set; }

        [DataMember]
        public byte Level { get; set; }
    }
}
