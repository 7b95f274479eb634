using System;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 订单筛选条件
    /// </summary>
    public class MsOrderCondition
    {
        /// <summary>
        /// 订单编号
        /// </summary>
        [DataMember]
        public string OrderId { get; set; }

        /// <summary>
        /// 买家姓名
        /// </summary>
        [DataMember]
        public string BuyerName { get; set; }

        /// <summary>
        /// 店铺ID
        /// </summary>
        [DataMember]
        public int ShopId { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        [DataMember]
        public short? OrderStatus { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        [DataMember]
        public DateTime? BeginTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [DataMember]
        public DateTime? EndTime { get; set; }

        /// <summary>
        /// 已打包
        /// </summary>
        [DataMember]
        public bool? IsPack { get; set; }
    }
}
