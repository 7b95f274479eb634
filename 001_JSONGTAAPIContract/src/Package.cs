/*
 * Data contract holding an array of PackageDetail entries as one member.
 */
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    [DataContract]
    public class Package
    {
        [DataMember]
        public PackageDetail[] PackageDetails { get; set; }
    }
}
