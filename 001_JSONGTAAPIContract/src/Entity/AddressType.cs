using System.ComponentModel.DataAnnotations;

namespace JSON.GTA.API.Contract.Entity
{
    /// <summary>
    /// 地址类型
    /// </summary>
    public enum AddressType
    {
        /// <summary>
        /// 中文
        /// </summary>
        [Display(Name = "中文")]
        CN = 1,

        /// <summary>
        /// 英文、欧盟
        /// </summary>
        [Display(Name = "英文")]
        EN = 2,
    }
}
