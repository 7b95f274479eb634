/*
 * Data contract wrapping one Product, serialized under the name ProductInfo.
 */
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    [DataContract]
    public class InventoryEntity
    {
        [DataMember]
        public Product ProductInfo { get; set; }
    }
}
