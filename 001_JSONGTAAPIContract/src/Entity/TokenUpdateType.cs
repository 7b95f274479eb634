using System.ComponentModel.DataAnnotations;

namespace JSON.GTA.API.Contract.Entity
{
    /// <summary>
    /// 刷新Token类型
    /// </summary>
    public enum TokenUpdateType : byte
    {
        /// <summary>
        /// 清除Token
        /// </summary>
        [Display(Name = "清除")]
        Clear = 1,
        /// <summary>
        /// 更新Token
        /// </summary>
        [Display(Name = "更新")]
        Update = 2,
    }
}
