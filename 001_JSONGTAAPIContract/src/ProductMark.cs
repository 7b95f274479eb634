using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 易楚Ts产品表拓展
    /// </summary>
    public class ProductMark
    {
        /// <summary>
        /// 关联业务员Id
        /// </summary>
        [DataMember]
        public int MemberId { get; set; }
        /// <summary>
        /// 关联Shop表ID
        /// </summary>
        [DataMember]
        public int ShopId { get; set; }
        /// <summary>
        /// Shopee商品Id
        /// </summary>
        [DataMember]
        public long ProductId { get; set; }
        /// <summary>
        /// 易楚TS-ProductMarkItem表IDs
        /// </summary>
        [DataMember]
        public List<int> MarkItems { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        [DataMember]
        public DateTime? UpdateTime { get; set; }
    }
}
