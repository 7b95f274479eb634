using System.ComponentModel.DataAnnotations;


namespace JSON.GTA.API.Contract.Entity.Filter
{
    /// <summary>
    /// 筛选类型
    /// </summary>
    public enum FilterType
    {
        /// <summary>
        /// 订单搜索
        /// </summary>
        [Display(Name = "订单搜索")]
        Order =0,
        /// <summary>
        /// 物流规则
        /// </summary>
        [Display(Name = "物流规则")]
        Logistics = 1,
        /// <summary>
        /// 自动规则
        /// </summary>
        [Display(Name = "自动规则")]
        AutoRule, 
        /// <summary>
        /// 审单规则
        /// </summary>
        [Display(Name = "审单规则")]
        ExamineRule,
        /// <summary>
        /// Temu采购规则
        /// </summary>
        [Display(Name = "Temu销售规则")]
        TemuPurchaseRule,
        /// <summary>
        /// Temu备货单规则
        /// </summary>
        [Display(Name = "Temu备货单规则")]
        TemuPickingRule
    }

    /// <summary>
    /// 风险类型
    /// </summary>
    public enum RiskType : byte
    {
        /// <summary>
        /// 高风险
        /// </summary>
        [Display(Name = "高风险")]
        High = 1,
        /// <summary>
        /// 中风险
        /// </summary>
        [Display(Name = "中风险")]
        Middle = 2,
        /// <summary>
        /// 低风险
        /// </summary>
        [Display(Name = "低风险")]
        Low = 3,
    }
}
