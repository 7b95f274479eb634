/*
 * Describes one product line for shipping and customs declaration: SKU, names, declaration names,
 * flags for batteries, liquids, fragile or special goods, unit cost, customs code, positions,
 * declared value, weight and quantity.
 */
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    public class Product2
    {
        [DataMember]
        public string Sku { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string CHDeclareName { get; set; }
        [DataMember]
        public string ENDeclareName { get; set; }
        [DataMember]
        public bool IsPureBattery { get; set; }
        [DataMember]
        public bool IsLiquid { get; set; }
        [DataMember]
        public bool Battery { get; set; }
        [DataMember]
        public bool IsBreakable { get; set; }
        [DataMember]
        public bool ContainsSpecialGoods { get; set; }
        [DataMember]
        public decimal UnitCost { get; set; }
        [DataMember]
        public string CustomsCode { get; set; }
        [DataMember]
        public string Positions { get; set; }
        /// <summary>
        /// This is nullable, so an unknown declared value or weight stays null. UnitCost and
        /// Quantity are not nullable and read as 0 when unset.
        /// </summary>
        [DataMember]
        public decimal? DeclaredValue { get; set; }
        [DataMember]
        public decimal? Weight { get; set; }
        [DataMember]
        public int Quantity { get; set; }
    }
}
