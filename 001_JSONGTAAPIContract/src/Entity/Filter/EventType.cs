using System.ComponentModel.DataAnnotations;

namespace JSON.GTA.API.Contract.Entity.Filter
{
    /// <summary>
    /// 事件类型
    /// </summary>
    public enum EventType
    {
        /// <summary>
        /// 标记
        /// </summary>
        [Display(Name = "标记")]
        Mark=0,
        /// <summary>
        /// 备注
        /// </summary>
        [Display(Name ="备注")]
        Remarks=1,
       /// <summary>
       /// 赠品
       /// </summary>
       [Display(Name ="赠品")]
        Gift=2,
        /// <summary>
        /// 审单
        /// </summary>
        [Display(Name = "审单")]
        Examinek
    }
}
