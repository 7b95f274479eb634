/*
 * One SKU row holding the property combination that defines it, a store code, and its normal and
 * activity prices.
 */
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract.Entity.Collection
{
    [DataContract]
    public class SkuPriceProperty
    {
        [DataMember]

        public ProductProperty[] SkuPropertyList { get; set; }
        [DataMember]
        public string StoreCode { get; set; }
        [DataMember]
        public double Price { get; set; }
        [DataMember]
        public double ActivityPrice { get; set; }
    }
}
