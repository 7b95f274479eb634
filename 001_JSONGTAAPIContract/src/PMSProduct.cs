/*
 * Models a product held in the PMS system, together with records of the shops it was imported
 * into. PMSProduct carries listing data, package size and weight, category, prices, SKU variants
 * in PriceSkuList, and ten loose Expand strings plus a keyed Expands map. Under its DataContract
 * only DataMember members are serialized, so LocalId, ImportSoure, OnlineProductId, IsImport,
 * Currency and ImportRecord stay local. Image and FromShopType are derived rather than stored.
 * PMSProductImportShopInfo records one import into a shop and orders instances by their ShopId
 * text.
 */
using JSON.GTA.API.Infrastructure;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    [DataContract]
    public class PMSProduct : IPlatformProduct
    {
        /// <summary>
        /// Takes no arguments and sets nothing, leaving every member at its default; only code
        /// inside the class can call it.
        /// </summary>
        private PMSProduct()
        {
        }

        /// <summary>
        /// Sets only the identity and title; every other member keeps its default until assigned.
        /// </summary>
        public PMSProduct(string productIdentity, string subject)
        {
            this.ProductIdentity = productIdentity;
            this.Subject = subject;
        }

        /// <summary>
        /// 主键
        /// </summary>
        public int LocalId { get; set; }

        /// <summary>
        /// 导入的平台
        /// </summary>
        public ShopType ImportSoure { get; set; }
        /// <summary>
        /// 产品系统编号
        /// </summary>
        public string OnlineProductId { get; set; }
        /// <summary>
        /// 产品图片
        /// </summary>
        [DataMember]
        public string[] Images { get; set; }
        [DataMember]
        public string KeyWord { get; set; }
        [DataMember]
        public string Detail { get; set; }
        /// <summary>
        /// 产品包装尺寸
        /// </summary>
        [DataMember]
        public double PackageLength { get; set; }
        [DataMember]
        public double PackageWidth { get; set; }
        [DataMember]
        public double PackageHeight { get; set; }
        /// <summary>
        /// 产品包装重量
        /// </summary>
        [DataMember]
        public double PackageWeight { get; set; }
        [DataMember]
        public string CategoryId { get; set; }
        [DataMember]
        public string CategoryNameCn { get; set; }
        [DataMember]
        public string CategoryNameEn { get; set; }
        [DataMember]
        public string Brand { get; set; }
        [DataMember]
        public string Model { get; set; }
        [DataMember]
        public int DeliverTime { get; set; }
        [DataMember]
        public List<PmsVideoInfo> Videos { get; set; }
        [DataMember]
        public int ValidNum { get; set; }
        [DataMember]
        public string ProductUnit { get; set; }
        [DataMember]
        public PMSProperty[] CagegoryProperty { get; set; }
        /// <summary>
        /// Each entry is one SKU variant with its own prices and stock, while the product-level
        /// Price, CostPrice, MarketPrice and Stock are nullable and can be left unset.
        /// </summary>
        [DataMember]
        public PMSSkuPriceProperty[] PriceSkuList { get; set; }
        [DataMember]
        public int? MutualCount { get; set; }
        [DataMember]
        public double? Price { get; set; }
        [DataMember]
        public double? CostPrice { get; set; }
        [DataMember]
        public double? MarketPrice { get; set; }
        [DataMember]
        public string Sku { get; set; }

        [DataMember]
        public int? Stock { get; set; }
        [DataMember]
        public string Expand1 { get; set; }
        [DataMember]
        public string Expand2 { get; set; }
        [DataMember]
        public string Expand3 { get; set; }
        [DataMember]
        public string Expand4 { get; set; }
        [DataMember]
        public string Expand5 { get; set; }
        [DataMember]
        public string Expand6 { get; set; }
        [DataMember]
        public string Expand7 { get; set; }
        [DataMember]
        public string Expand8 { get; set; }
        [DataMember]
        public string Expand9 { get; set; }
        [DataMember]
        public string Expand10 { get; set; }
        /// <summary>
        /// Keyed by ExpandType and kept separate from Expand1 to Expand10; nothing here copies
        /// values between the two.
        /// </summary>
        [DataMember]
        public Dictionary<ExpandType, string> Expands { get; set; }

        /// <summary>
        /// 店铺编号
        /// </summary>
        [DataMember]
        public int ShopId { get; set; }


        /// <summary>
        /// 产品系统标识
        /// </summary>
        [DataMember]
        public string ProductIdentity { get; set; }

        /// <summary>
        /// 产品标题
        /// </summary>
        [DataMember]
        public string Subject { get; set; }

        /// <summary>
        /// 产品图片地址
        /// </summary>
        [DataMember]
        public string Image
        {
            // Returns the first entry of Images, or null when Images is null or empty. The
            // property has no setter.
            get
            {
                if (this.Images != null && this.Images.Length > 0)
                {
                    return Images[0];
                }

                return null;
            }
        }

        [DataMember]
        public object Source { get; set; }

        /// <summary>
        /// 产品来至平台
        /// </summary>
        [DataMember]
        public ShopType FromShopType
        {
            // Always reports ShopType.PMS, whatever ImportSoure holds.
            get
            {
                return ShopType.PMS;
            }
        }

        /// <summary>
        /// 是否导入过
        /// </summary>
        public bool IsImport { get; set; }

        /// <summary>
        /// 币种
        /// </summary>
        public string Currency { get; set; }

        /// <summary>
        /// 改产品导入记录
        /// </summary>
        public List<PMSProductImportShopInfo> ImportRecord { get; set; }

        /// <summary>
        /// Reports ProductIdentity as the online id; OnlineProductId is not consulted.
        /// </summary>
        public string GetProductOnlineId()
        {
            return this.ProductIdentity;
        }
    }

    /// <summary>
    /// 记录导入过得店铺
    /// </summary>
    public class PMSProductImportShopInfo : System.IComparable
    {
        /// <summary>
        /// 产品在平台的唯一标识
        /// </summary>
        public string ProductIdentity { get; set; }
        /// <summary>
        /// 平台类型
        /// </summary>
        public ShopType ShopType { get; set; }
        /// <summary>
        /// 导入到的店铺ID
        /// </summary>
        public int ShopId { get; set; }
        /// <summary>
        /// 记录导入时间
        /// </summary>
        public System.DateTime ImportTime { get; set; }

        /// <summary>
        /// The text form is just the ShopId, and CompareTo relies on it.
        /// </summary>
        public override string ToString()
        {
            return this.ShopId.ToString();
        }

        /// <summary>
        /// Compares the ShopId texts ignoring case, with the argument's text first, so the sign is
        /// the reverse of comparing this to obj. Sorting therefore puts larger texts first. For
        /// example, "9" comes before "12", because text order compares characters, not numbers.
        /// </summary>
        public int CompareTo(object obj)
        {
            return string.Compare(obj?.ToString(), this.ToString(), true);
        }
    }
}
