using System;
using System.Runtime.Serialization;


namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 采购批次的筛选信息
    /// </summary>
    [DataContract]
    public class InvertoryPurchaseOrderCondition
    {
        /// <summary>
        /// 订单采购的名称
        /// </summary>
        [DataMember]
        public string FilterName { get; set; }

        /// <summary>
        /// 采购订单的状态
        /// </summary>
        [DataMember]
        public InvertoryPurchaseOrderStatus? Status { get; set; }

        /// <summary>
        /// 排序的名称
        /// </summary>
        [DataMember]
        public string OrderByName { get; set; }

        /// <summary>
        ///  排序的规则
        /// </summary>
        [DataMember]
        public string OrderByType { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        [DataMember]
        public DateTime? startTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [DataMember]
        public DateTime? endTime { get; set; }

        /// <summary>
        /// 过滤条件
        /// </summary>
        [DataMember]
        public FilterInfo Filter { get; set; }
    }
}
