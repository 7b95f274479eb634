using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 订单纠纷状态 - SmtIssueStatus,
    /// </summary>
    [DataContract(Name = "IS")]
    public enum SmtIssueStatus : byte
    {
        /// <summary>
        /// 不处于纠纷流程中 
        /// </summary>
        [Display(Name = "无纠纷")]
        NO_ISSUE = 0,

        /// <summary>
        /// 纠纷中，不能操作订单 
        /// </summary>
        [Display(Name = "纠纷中")]
        IN_ISSUE,

        /// <summary>
        /// 纠纷结束，可以操作订单
        /// </summary>
        [Display(Name = "纠纷结束")]
        END_ISSUE,
    }

}
