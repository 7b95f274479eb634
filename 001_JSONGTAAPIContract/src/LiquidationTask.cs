using System;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 清库任务
    /// </summary>
    public class LiquidationTask
    {
        /// <summary>
        /// 标识
        /// </summary>
        [DataMember]
        public long SeqId { get; set; }
        /// <summary>
        /// 会员Id
        /// </summary>
        [DataMember]
        public int MemberId { get; set; }
        /// <summary>
        /// Null means the task status has not been set.
        /// </summary>
        [DataMember]
        public TaskStatusType? TaskStatus { get; set; }
        /// <summary>
        /// 任务创建人
        /// </summary>
        [DataMember]
        public int CreateOperator { get; set; }

        /// <summary>
        /// 任务确认人员
        /// </summary>
        [DataMember]
        public int LiquidationOperator { get; set; }

        /// <summary>
        /// 清库商品数
        /// </summary>
        [DataMember]
        public int ProductQuantity { get; set; }

        /// <summary>
        /// 完成数
        /// </summary>
        [DataMember]
        public int CompleteQuantity { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [DataMember]
        public string Remark { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [DataMember]
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        [DataMember]
        public DateTime UpdateTime { get; set; }
    }
}
