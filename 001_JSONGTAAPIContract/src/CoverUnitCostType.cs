/*
 * Byte enum of cost handling: leave it alone, overwrite the cost, or share it out.
 */
using System.ComponentModel.DataAnnotations;

namespace JSON.GTA.API.Contract
{
    public enum CoverUnitCostType : byte
    {
        [Display(Name = "不处理")]
        None = 0,
        [Display(Name = "覆盖成本")]
        Recover = 1,
        [Display(Name = "分摊成本")]
        Share = 2
    }
}
