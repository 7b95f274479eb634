using System.ComponentModel.DataAnnotations;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 库存预占警告枚举
    /// </summary>
    public enum ShortageWarningEnum
    {
        /// <summary>
        /// 正常采购
        /// </summary>
        [Display(Name = "正常采购")]
        NormalProcurement = 0,
        /// <summary>
        /// 暂不采购
        /// </summary>
        [Display(Name = "暂不采购")]
        TemporarilyPurchase = 1
    }
}
