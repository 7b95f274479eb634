using System;

namespace JSON.GTA.API.Contract.Enum
{
    /// <summary>
    /// 店铺来源
    /// </summary>
    [Flags]
    public enum ShopSource : byte
    {
        /// <summary>
        /// Gta
        /// </summary>
        Gta = 1,
        /// <summary>
        /// Erp
        /// </summary>
        Erp = 2,
        /// <summary>
        /// 全部
        /// </summary>
        All = 3,
    }
}
