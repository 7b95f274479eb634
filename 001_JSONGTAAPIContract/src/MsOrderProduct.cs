using System;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 订单产品信息
    /// </summary>
    public class MsOrderProduct
    {
        /// <summary>
        /// 子单号
        /// </summary>
        [DataMember]
        public string ChildId { get; set; }

        /// <summary>
        /// 订单详情外键
        /// </summary>
        [DataMember]
        public long OId { get; set; }

        /// <summary>
        /// 产品galTradeItemId ID
        /// </summary>
        [DataMember]
        public string ProductId { get; set; }

        /// <summary>
        /// 产品名称
        /// </summary>
        [DataMember]
        public string ProductName { get; set; }

        /// <summary>
        /// 产品Snap url
        /// </summary>
        [DataMember]
        public string ProductSnapUrl { get; set; }

        /// <summary>
        /// 产品图片url
        /// </summary>
        [DataMember]
        public string ProductImgUrl { get; set; }

        /// <summary>
        /// SKU编码
        /// </summary>
        [DataMember]
        public string SkuCode { get; set; }

        /// <summary>
        /// SKU属性
        /// </summary>
        [DataMember]
        public string SkuProperties { get; set; }

        /// <summary>
        /// SKU显示属性
        /// </summary>
        public string DispalyPropertiesText { get; set; }

        /// <summary>
        /// 产品单价
        /// </summary>
        [DataMember]
        public decimal? UnitPrice { get; set; }

        /// <summary>
        /// 交易量
        /// </summary>
        [DataMember]
        public short? Quantity { get; set; }

        /// <summary>
        /// 起订量
        /// </summary>
        [DataMember]
        public short? LotNum { get; set; }

        /// <summary>
        /// 购买单位
        /// </summary>
        [DataMember]
        public short? ProductUnit { get; set; }

        /// <summary>
        /// 包装量
        /// </summary>
        [DataMember]
        public short? PackQtd { get; set; }

        /// <summary>
        /// 物流方式 1 EMS 2 ePacket 3 DHL 4 4PX organ_type=11024 5 FedEx 6 4PX organ_type=11025 7 4PX organ_type=10577
        /// </summary>
        [DataMember]
        public short? LogisticsType { get; set; }

        /// <summary>
        /// 订单状态 0 PAY_PENDING付款中 2 WAIT_SELLER_SEND_GOODS 已付款，等待卖家发货 3 WAIT_BUYER_CONFIRM_GOODS 卖家已发货，等待买家确认收货 4 TRADE_FINISHED 交易已经结束 5 TRADE_CLOSED 交易已经关闭
        /// </summary>
        [DataMember]
        public short? OrderStatus { get; set; }

        /// <summary>
        /// 发货状态 0 SIGNED 已签收 1 DELIVERING 运输中 2 WAIT_SELLER_SEND_GOODS 待发货 10 WARN 预警 11 PARTDELIVERYED 部分已发货
        /// </summary>
        [DataMember]
        public short? IssueStatus { get; set; }

        /// <summary>
        /// 冻结状态 0 NONE 无 1 CAN 可冻结，未冻结 2 FREEZED 已冻结 3 UNFREEZED 已解冻 4 CONFIRM_FREEZED 确认冻结
        /// </summary>
        [DataMember]
        public short? FrozenStatus { get; set; }

        /// <summary>
        /// 资金状态 0 UNREADY 未转款 1 TRANSFER 已提交流程 2 CONFIRM 已放款
        /// </summary>
        [DataMember]
        public short? FundStatus { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [DataMember]
        public string Remark { get; set; }

        /// <summary>
        /// 操作人。自动处理的则该字段为auto；转入自主处理时不等于auto，表示结束自动处理流程。
        /// </summary>
        [DataMember]
        public string Operator { get; set; }

        /// <summary>
        /// 更新时间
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
