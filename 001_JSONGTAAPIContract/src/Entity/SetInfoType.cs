using System.ComponentModel.DataAnnotations;
using System.ComponentModel.Design;

namespace JSON.GTA.API.Contract.Entity
{
    /// <summary>
    /// 设置信息类型
    /// </summary>
    public enum SetInfoType
    {
        /// <summary>
        /// 设置配货单信息
        /// </summary>
        [Display(Name = "设置配货单")]
        Invoice,
        /// <summary>
        /// 设置加打信息
        /// </summary>
        [Display(Name = "设置加打信息")]
        Stamp,
        /// <summary>
        /// 设置运费模板
        /// </summary>
        [Display(Name = "设置运费模板")]
        Freight
    }
}
