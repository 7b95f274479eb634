using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 物流预扣款状态
    /// </summary>
    [DataContract]
    public enum GtaLogisticsPayStatus : byte
    {
        /// <summary>
        /// 未支付
        /// </summary>
        [Display(Name = "未支付"), EnumMember]
        NotPayment = 0,

        /// <summary>
        /// 已支付
        /// </summary>
        [Display(Name = "已支付"), EnumMember]
        HasPayment = 1,

        /// <summary>
        /// 支付中
        /// </summary>
        [Display(Name = "支付中"), EnumMember]
        Paying = 2
    }
}
