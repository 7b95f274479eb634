using System.ComponentModel.DataAnnotations;

namespace JSON.GTA.API.Contract.Enum
{
    /// <summary>
    /// 共享记录类型
    /// </summary>
    public enum ShareRecordType
    {
        /// <summary>
        /// 速卖通订单规则
        /// </summary>
        [Display(Name = "速卖通订单规则")]
        SMTOrderRule = 1,
        /// <summary>
        /// 速卖通运费模板
        /// </summary>
        [Display(Name = "速卖通运费模板")]
        SMTFreightTemplate = 2,
        /// <summary>
        /// Temu产品模板
        /// </summary>
        [Display(Name = "Temu产品模板")]
        TemuProductTemplate = 3,
        /// <summary>
        /// smt定制品模板
        /// </summary>
        [Display(Name = "smt定制品模板")]
        SmtCustomizeParts = 4,
    }
}
