using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 冻结状态 - SmtFrozenStatus,
    /// </summary>
    [DataContract(Name = "FRS")]
    public enum SmtFrozenStatus : byte
    {
        /// <summary>
        /// 不处于冻结流程中 
        /// </summary>
        [Display(Name = "无冻结")]
        NO_FROZEN = 0,

        /// <summary>
        /// 处于冻结流程中 
        /// </summary>
        [Display(Name = "冻结中")]
        IN_FROZEN,
    }

}
