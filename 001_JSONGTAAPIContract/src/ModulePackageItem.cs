/*
 * Describes one price option in a package: a total Price for a Quantity of a ModuleUnit, a Hot
 * flag, and a derived per-unit price.
 */
using JSON.GTA.API.Infrastructure;
using System;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    [DataContract]
    public class ModulePackageItem
    {
        public ModulePackageItem(decimal price, int quantity, ModuleUnit unit, bool hot)
        {
            this.Price = price;
            this.Quantity = quantity;
            this.Unit = unit;
            this.Hot = hot;
        }

        [DataMember]
        public decimal Price { get; set; }

        [DataMember]
        public int Quantity { get; private set; }

        [DataMember]
        public ModuleUnit Unit { get; private set; }

        /// <summary>
        /// Price over Quantity, rounded to two places with banker's rounding; for example, 99 over
        /// 12 gives 8.25. A Quantity of zero throws DivideByZeroException. Not serialized.
        /// </summary>
        public decimal UnitPrice { get { return Math.Round(this.Price / this.Quantity, 2); } }

        [DataMember]
        public bool Hot { get; private set; }
    }
}
