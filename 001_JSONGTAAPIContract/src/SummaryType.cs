using System.ComponentModel.DataAnnotations;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 订单销量按年汇总类型
    /// </summary>
    public enum SummaryType : byte
    {
        /// <summary>
        /// 按日
        /// </summary>
        [Display(Name = "按日")]
        ByDay = 0,

        /// <summary>
        /// 按月
        /// </summary>
        [Display(Name = "按月")]
        ByMonth = 1,
    }
}
