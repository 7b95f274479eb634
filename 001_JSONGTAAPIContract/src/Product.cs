/*
 * Data contract for a product with one serialized Sku string.
 */
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    [DataContract]
    public class Product
    {
        [DataMember]
        public string Sku { get; set; }
    }
}
