using System;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// All of these are plain strings and flags with no change notification, so a bound view does
    /// not refresh when one is edited.
    /// </summary>
    public class LogisticsChannelInfo
    {

        /// <summary>
        /// 标识
        /// </summary>
        public string LogisticsServiceId { get; set; }
        /// <summary>
        /// 物流渠道名称
        /// </summary>
        public string LogisticsServiceName { get; set; }
        /// <summary>
        /// 仓库名称
        /// </summary>
        public string Warehouse { get; set; }
        /// <summary>
        /// 派送地址
        /// </summary>
        public string DeliveryAddress { get; set; }
        /// <summary>
        /// 物流时效
        /// </summary>
        public string LogisticsTimeliness { get; set; }
        /// <summary>
        /// 试算结果
        /// </summary>
        public string TrialResult { get; set; }
        /// <summary>
        /// 是否邮政物流渠道
        /// </summary>
        public bool IsExpressLogisticsService { get; set; }
        /// <summary>
        ///  更新时间
        /// </summary>
        public DateTime? UpdateTime { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }

    }
}
