using System.ComponentModel.DataAnnotations;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 排序字段
    /// </summary>
    public enum SortFieldForBuyer : byte
    {
        /// <summary>
        /// 最近一次交易时间 smt_buyer_count.gmt_create
        /// </summary>
        [Display(Name = "最近交易时间")]
        LastGmtCreate = 0,
        /// <summary>
        /// 下单总金额 smt_buyer_count.total_amount
        /// </summary>
        [Display(Name = "下单总金额")]
        TotalAmount = 1,
        /// <summary>
        /// 下单总数量 smt_buyer_count.total_count
        /// </summary>
        [Display(Name = "下单总数量")]
        TotalCount = 2,
        /// <summary>
        /// 付款总金额 smt_buyer_count.pay_amount
        /// </summary>
        [Display(Name = "付款总金额")]
        PayAmount = 3,
        /// <summary>
        /// 付款总数量 smt_buyer_count.pay_count
        /// </summary>
        [Display(Name = "付款总数量")]
        PayCount = 4,
        /// <summary>
        /// 纠纷总金额 smt_buyer_count.issue_amount
        /// </summary>
        [Display(Name = "纠纷总金额")]
        IssueAmount = 5,
        /// <summary>
        /// 纠纷总数量 smt_buyer_count.issue_count
        /// </summary>
        [Display(Name = "纠纷总数量")]
        IssueCount = 6,

        /// <summary>
        /// 买家国别 smt_buyer_count.buyer_country_id
        /// </summary>
        [Display(Name = "买家国家")]
        BuyerCountryId = 8,

        /// <summary>
        /// 买家邮箱 smt_buyer_count.buyer_email
        /// </summary>
        [Display(Name = "买家邮箱")]
        BuyerEmail = 9,
        /// <summary>
        /// 等级积分 smt_buyer_count.level_score
        /// </summary>
        [Display(Name = "等级评分")]
        LevelScore = 10,
    }
}
