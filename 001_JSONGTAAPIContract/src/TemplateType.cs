using System.ComponentModel.DataAnnotations;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 模板类型
    /// </summary>
    public enum TemplateType
    {
        /// <summary>
        /// 旧版调价模板
        /// </summary>
        [Display(Name = "旧版调价模板")]
        OldNationalQuoteTemp = 1,

        /// <summary>
        /// 新版调价模板
        /// </summary>
        [Display(Name = "新版调价模板")]
        NewNationalQuoteTemp = 2,

        /// <summary>
        /// 消息收藏模板
        /// </summary>
        [Display(Name = "消息收藏模板")]
        MessageFavorites,

        /// <summary>
        /// 描述模板
        /// </summary>
        [Display(Name = "描述模板")]
        DescribeTemplate,

        /// <summary>
        /// Lazada车型库模板
        /// </summary>
        [Display(Name = "Lazada车型库模板")]
        LazadaCarcasCadeTemplate = 6,

        /// <summary>
        /// TikTok-产品模板
        /// </summary>
        [Display(Name = "Tiktok产品模板")]
        TiktokProductTemp = 7,

        /// <summary>
        /// 产品定价模板
        /// </summary>
        [Display(Name = "产品定价模板")]
        EstimatedTemp,

        /// <summary>
        /// 用户报关配置
        /// </summary>
        [Display(Name = "用户报关配置")]
        UserDeclare = 9,

        /// <summary>
        /// 欧盟模板
        /// </summary>
        [Display(Name = "欧盟模板")]
        EULableTemp,

        /// <summary>
        /// Temu产品模板
        /// </summary>
        [Display(Name = "Temu产品模板")]
        TemuProductTemp,

        /// <summary>
        /// Temu尺码模板
        /// </summary>
        [Display(Name = "Temu尺码模板")]
        TemuSizeChartTemp,

        /// <summary>
        /// Temu订单Excel模板
        /// </summary>
        [Display(Name = "Temu订单Excel模板")]
        TemuOrderExcelTemp,

        /// <summary>
        /// Temu授权分组
        /// </summary>
        [Display(Name = "Temu授权分组")]
        TemuAuthorizationGrouping,

        /// <summary>
        /// 备仓打印标签模板
        /// </summary>
        [Display(Name = "Temu和速卖通备仓打印标签模板")]
        StockPrePrintLabelTemplate,

        /// <summary>
        /// 备仓打印面单模板
        /// </summary>
        [Display(Name = "Temu和速卖通备仓打印面单模板")]
        StockPrePrintSheetTemplate,

        /// <summary>
        /// 欧盟模板-新版
        /// </summary>
        [Display(Name = "欧盟模板-新版")]
        NewEULableTemp,

        /// <summary>
        /// 速卖通模特模板
        /// </summary>
        [Display(Name = "速卖通模特模板")]
        SMTModelTemp = 19,

        /// <summary>
        /// Temu订单Excel模板-NewGet
        /// </summary>
        [Display(Name = "Temu订单Excel模板-NewGet")]
        NewTemuOrderExcelTemp = 20,

        /// <summary>
        /// 定制项模板
        /// </summary>
        [Display(Name = "定制项模板")]
        CustomizeCusPartsTemp = 21,
    }
}
