using System;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 销售报表（易楚商品上线上查看销售统计）
    /// </summary>
    public class SalesReport
    {
        /// <summary>
        /// 关联产品表Id
        /// </summary>
        [DataMember]
        public long ProductId { get; set; }
        /// <summary>
        /// 发货日期
        /// </summary>
        [DataMember]
        public DateTime? DeliverDate { get; set; }
        /// <summary>
        /// 业务员Id
        /// </summary>
        [DataMember]
        public int MemberId { get; set; }
        /// <summary>
        /// 总销售额
        /// </summary>
        [DataMember]
        public decimal? TotalAmount { get; set; }
        /// <summary>
        /// 利润
        /// </summary>
        [DataMember]
        public decimal? Profit { get; set; }
        /// <summary>
        /// 成本
        /// </summary>
        [DataMember]
        public decimal? UnitCost { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        [DataMember]
        public int? Quantity { get; set; }
        /// <summary>
        /// 第三方交易费
        /// </summary>
        [DataMember]
        public decimal? EscrowFee { get; set; }
        /// <summary>
        /// 物流费用
        /// </summary>
        [DataMember]
        public decimal? SellerLogisticsCost { get; set; }
        /// <summary>
        /// 创建日期
        /// </summary>
        [DataMember]
        public DateTime? CreatedTime { get; set; }
        /// <summary>
        /// sku
        /// </summary>
        [DataMember]
        public string Sku { get; set; }
    }
}
