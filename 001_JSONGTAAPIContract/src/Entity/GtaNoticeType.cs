using System.ComponentModel.DataAnnotations;

namespace JSON.GTA.API.Contract.Entity
{
    /// <summary>
    /// 通知类型
    /// </summary>
    public enum GtaNoticeType : byte
    {
        /// <summary>
        /// 帮助
        /// </summary>
        [Display(Name = "帮助")]
        Helper = 0,
        /// <summary>
        /// 公告
        /// </summary>
        [Display(Name = "公告")]
        Notice,
        /// <summary>
        /// 弹窗
        /// </summary>
        [Display(Name = "弹窗消息")]
        PopupMessage,
    }
}
