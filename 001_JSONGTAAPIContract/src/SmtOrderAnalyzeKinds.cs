using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 订单销量种类
    /// </summary>
    [DataContract]
    public enum SmtOrderAnalyzeKinds : byte
    {
        /// <summary>
        /// 日
        /// </summary>
        [Display(Name = "日")]
        Day = 1,
        /// <summary>
        /// 月
        /// </summary>
        [Display(Name = "月")]
        Month,
        /// <summary>
        /// 年
        /// </summary>
        [Display(Name = "年")]
        Year,
    }
}
