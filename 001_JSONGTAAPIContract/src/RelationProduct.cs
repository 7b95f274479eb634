/*
 * Identifies one product in one shop, on either side of a PMS relation, by shop id, shop type and
 * the product's identity in that shop.
 */
using JSON.GTA.API.Infrastructure;
using System;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 产品
    /// </summary>
    [DataContract]
    public class RelationProduct
    {
        /// <summary>
        /// Sets the shop, type, identity and optional source shop. PmsId, UpdateTime and CreateTime
        /// stay at their defaults, zero and DateTime.MinValue, until assigned.
        /// </summary>
        public RelationProduct(int shopId, ShopType shopType, string productIdentity, int? SourceShopId = null)
        {
            this.ShopType = shopType;
            this.ShopId = shopId;
            this.ProductIdentity = productIdentity;
            // Stays null when no source shop is passed, since that is the parameter's default.
            this.SourceShopId = SourceShopId;
        }


        /// <summary>
        /// PMS系统主键ID
        /// </summary>
        [DataMember]
        public long PmsId { get; set; }
        /// <summary>
        /// 导入到或关联的店铺
        /// </summary>
        [DataMember]
        public int ShopId { get; set; }

        /// <summary>
        /// 在PMS中产品在那个店铺下
        /// </summary>
        [DataMember]
        public int? SourceShopId { get; set; }

        /// <summary>
        /// 店铺类型
        /// </summary>
        [DataMember]
        public ShopType ShopType { get; set; }

        /// <summary>
        /// 产品在商家后台中的平台标识号
        /// </summary>
        [DataMember]
        public string ProductIdentity { get; set; }

        /// <summary>
        /// 关系维护时间
        /// </summary>
        [DataMember]
        public DateTime UpdateTime { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [DataMember]
        public DateTime CreateTime { get; set; }
    }
}
