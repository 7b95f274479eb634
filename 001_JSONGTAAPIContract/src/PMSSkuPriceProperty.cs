/*
 * Describes one SKU variant of a PMS product: the property values that identify it in
 * SkuPropertyList, its own prices, stock, image, weight and dimensions, a sale window, and device
 * and manufacturer data. Only DataMember members are serialized, so Stocks and Variation exist in
 * memory only.
 */
using JSON.GTA.API.Infrastructure;
using System;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    [DataContract]
    public class PMSSkuPriceProperty
    {
        [DataMember]
        public PMSProperty[] SkuPropertyList { get; set; }
        [DataMember]
        public string StoreCode { get; set; }
        [DataMember]
        public bool Active { get; set; }
        [DataMember]
        public double Price { get; set; }
        [DataMember]
        public double MarketPrice { get; set; }
        [DataMember]
        public double CostPrice { get; set; }

        /// <summary>
        /// Nullable, so a missing stock count stays distinct from zero.
        /// </summary>
        [DataMember]
        public int? Stock { get; set; }

        /// <summary>
        /// Typed as object, so its shape is left to whoever sets it; it is not serialized.
        /// </summary>
        public object Stocks { get; set; }

        [DataMember]
        public string Image { get; set; }
        /// <summary>
        /// A bare number whose unit is the separate WeightUnit text; the Product dimension and
        /// weight fields below carry no unit of their own.
        /// </summary>
        [DataMember]
        public double Weight { get; set; }
        [DataMember]
        public string WeightUnit { get; set; }
        [DataMember]
        public string SkuBarcode { get; set; }
        [DataMember]
        public bool IsInstock { get; set; }
        [DataMember]
        public bool RequiresShipping { get; set; }
        [DataMember]
        public string InventoryPolicy { get; set; }
        /// <summary>
        /// 和平台相关的价格显示值
        /// </summary>
        public string Variation { get; set; }
        [DataMember]
        public DateTime? SaleStartDate { get; set; }
        [DataMember]
        public DateTime? SaleEndDate { get; set; }
        [DataMember]
        public double ProductLength { get; set; }
        [DataMember]
        public double ProductHeight { get; set; }
        [DataMember]
        public double ProductWidth { get; set; }
        [DataMember]
        public double ProductWeight { get; set; }
        [DataMember]
        public string ProductContent { get; set; }
        [DataMember]
        public string VenturesSkuPrice { get; set; }
        /// <summary>
        /// 设备ID
        /// </summary>
        [DataMember]
        public long? MsrId { get; set; }
        /// <summary>
        /// 设备名称
        /// </summary>
        [DataMember]
        public string MsrName { get; set; }
        /// <summary>
        /// 制造商Id
        /// </summary>
        [DataMember]
        public long? ManufacturerId { get; set; }
        /// <summary>
        /// 制造商名称
        /// </summary>
        [DataMember]
        public string ManufacturerName { get; set; }
        [DataMember]
        public string Expand1 { get; set; }

        [DataMember]
        public string MobileModelSkuImage { get; set; }
    }
}
