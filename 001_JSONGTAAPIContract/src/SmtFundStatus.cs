using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 资金流状态 - SmtFundStatus, 
    /// </summary>
    [DataContract(Name = "FUS")]
    public enum SmtFundStatus : byte
    {
        /// <summary>
        /// 未付款
        /// </summary>
        [Display(Name = "未付款")]
        NOT_PAY = 0,

        /// <summary>
        /// 已付款
        /// </summary>
        [Display(Name = "付款成功")]
        PAY_SUCCESS,

        /// <summary>
        /// 卖家确认资金到账
        /// </summary>
        [Display(Name = "卖家验款")]
        WAIT_SELLER_CHECK,
    }
}
