using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 类目映射
    /// </summary>
    [DataContract]
    public class CategoryMap
    {
        /// <summary>
        /// 来源于网店
        /// </summary>
        [DataMember]
        public ShopType SourceShopType { get; set; }

        /// <summary>
        /// 目标网店
        /// </summary>
        [DataMember]
        public ShopType TargetShopType { get; set; }

        /// <summary>
        /// 自己系统的分类
        /// </summary>
        [DataMember]
        public string SourceCategory { get; set; }

        /// <summary>
        /// 要映射的分类
        /// </summary>
        [DataMember]
        public string TargetCategory { get; set; }

        /// <summary>
        /// 自己系统的分类
        /// </summary>
        [DataMember]
        public string SourceCategoryID { get; set; }

        /// <summary>
        /// 要映射的分类
        /// </summary>
        [DataMember]
        public string TargetCategoryID { get; set; }

        /// <summary>
        /// 自己系统分类对应的网站
        /// </summary>
        [DataMember]
        public ShopSite SourceOnlineShopSite { get; set; }

        /// <summary>
        /// 要映射的分类对应的网站
        /// </summary>
        [DataMember]
        public ShopSite TargetOnlineShopSite { get; set; }

        /// <summary>
        /// Attribute-level mappings for this category pair; it may be null when no attributes are
        /// mapped.
        /// </summary>
        [DataMember]
        public AttrMap[] Attrs { get; set; }
    }
}
