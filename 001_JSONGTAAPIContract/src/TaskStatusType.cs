using System.ComponentModel.DataAnnotations;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 任务状态
    /// </summary>
    public enum TaskStatusType : byte
    {
        /// <summary>
        /// 未开始
        /// </summary>
        [Display(Name = "未开始")]
        NotStart = 0,

        /// <summary>
        /// 进行中
        /// </summary>
        [Display(Name = "进行中")]
        processing,
        /// <summary>
        /// 已完成
        /// </summary>
        [Display(Name = "已完成")]
        Finished,

        /// <summary>
        /// 被取消
        /// </summary>
        [Display(Name = "已取消")]
        Cancelled,
    }

}
