using System.ComponentModel.DataAnnotations;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 仓库类型
    /// </summary>
    public enum StoreType : byte
    {

        /// <summary>
        /// 默认
        /// </summary>
        [Display(Name = "默认")]
        None = 0,

        /// <summary>
        /// 普通
        /// </summary>
        [Display(Name = "普通")]
        Common = 1,
        /// <summary>
        /// 全球速卖通主店铺
        /// </summary>
        [Display(Name = "全球主店铺")]
        GlobalMain,
        /// <summary>
        /// 全球速卖通子店铺
        /// </summary>
        [Display(Name = "全球子店铺")]
        GlobalSeed,
        /// <summary>
        /// 全球速卖通主店铺容器
        /// </summary>
        [Display(Name = "全球主店铺容器")]
        GlobalMainContainer,
    }

}
