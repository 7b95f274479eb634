using System.ComponentModel.DataAnnotations;

namespace JSON.GTA.API.Contract.Entity.Collection
{
    #region 导入类型

    /// <summary>
    ///导入类型
    /// </summary>
    public enum ImportType
    {
        /// <summary>
        /// 未知
        /// </summary>
        None,
        /// <summary>
        /// 抓取导入
        /// </summary>
        DataCapture,

        /// <summary>
        /// 相关店铺
        /// </summary>
        MutualShop
    }

    #endregion

    #region 平台类型

    /// <summary>
    /// 平台类型
    /// </summary>
    public enum PlatFormType
    {
        /// <summary>
        /// 未知
        /// </summary>
        [Display(Name = "无")]
        NotSupport = 0,
        /// <summary>
        /// Ali
        /// </summary>
        [Display(Name = "速卖通")]
        Ali,
        /// <summary>
        /// 淘宝
        /// </summary>
        [Display(Name = "淘宝")]
        TaoBao,
        /// <summary>
        /// 1688
        /// </summary>
        [Display(Name = "1688")]
        CNAlibaba,
        /// <summary>
        /// 敦煌
        /// </summary>
        [Display(Name = "敦煌")]
        DHGate,
        /// <summary>
        /// Ebay
        /// </summary>
        [Display(Name = "Ebay")]
        Ebay,
        /// <summary>
        /// Shopee
        /// </summary>
        [Display(Name = "Shopee")]
        Shopee,
        /// <summary>
        /// 亚马逊
        /// </summary>
        [Display(Name = "亚马逊")]
        Amazon,
        /// <summary>
        /// Mecshopping
        /// </summary>
        [Display(Name = "Mecshopping")]
        Mecshopping,
        /// <summary>
        /// Mesaudacosmetics
        /// </summary>
        [Display(Name = "Mesaudacosmetics")]
        Mesaudacosmetics,
        /// <summary>
        /// Jumia
        /// </summary>
        [Display(Name = "Jumia")]
        Jumia,
        /// <summary>
        /// 天猫
        /// </summary>
        [Display(Name = "天猫")]
        Tmall,
    }

    #endregion
}
