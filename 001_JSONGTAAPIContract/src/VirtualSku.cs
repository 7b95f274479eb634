/*
 * Data contract carrying a single serialized Sku string member.
 */
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    [DataContract]
    public class VirtualSku
    {
        [DataMember]
        public string Sku { get; set; }
    }
}
