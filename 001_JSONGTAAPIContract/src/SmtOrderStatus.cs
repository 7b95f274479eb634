using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 订单执行状态 - SmtOrderStatus
    /// </summary>
    [DataContract(Name = "OS")]
    public enum SmtOrderStatus : byte
    {
        /// <summary>
        /// 等待买家付款
        /// </summary>
        [Display(Name = "等待付款")]
        PLACE_ORDER_SUCCESS = 3,
        /// <summary>
        /// 资金未到账
        /// </summary>
        [Display(Name = "资金未到账")]
        RISK_CONTROL = 6,
        /// <summary>
        /// 取消申请上，物流关闭
        /// </summary>
        [Display(Name = "买家申请取消")]
        IN_CANCEL = 9,
        /// <summary>
        /// 等待卖家发货
        /// </summary>
        [Display(Name = "等待发货")]
        WAIT_SELLER_SEND_GOODS = 12,
        /// <summary>
        /// 部分发货
        /// </summary>
        [Display(Name = "部分发货")]
        SELLER_PART_SEND_GOODS = 15,
        /// <summary>
        /// 卖家已发货，等待买家收货 
        /// </summary>
        [Display(Name = "等待买家收货")]
        WAIT_BUYER_ACCEPT_GOODS = 18,
        /// <summary>
        /// 订单已完结 
        /// </summary>
        [Display(Name = "订单结束")]
        FINISH = 21,
        /// <summary>
        /// 地址变更申请、纠纷上，之后应恢复原值 
        /// </summary>
        [Display(Name = "纠纷订单")]
        IN_ISSUE = 24,
        /// <summary>
        /// 冻结中
        /// </summary>
        [Display(Name = "冻结订单")]
        IN_FROZEN = 27,
        /// <summary>
        /// 等待卖家确认金额，订单取消导致的资金变更状态 
        /// </summary>
        [Display(Name = "等待确认金额")]
        WAIT_SELLER_EXAMINE_MONEY = 30,
        /// <summary>
        /// 资金处理中 
        /// </summary>
        [Display(Name = "资金处理中")]
        FUND_PROCESSING = 33,
    }

}
