using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 多sku产品的分离产品类
    /// </summary>
    [DataContract]
    public class MoreSkuInfo
    {
        /// <summary>
        /// 多sku产品的SkuId
        /// </summary>
        [DataMember]
        public long SkuId { get; set; }

        /// <summary>
        /// 多sku产品的名字
        /// </summary>
        [DataMember]
        public string SkuName { get; set; }
    }
}
