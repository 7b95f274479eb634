using System;

namespace JSON.GTA.API.Contract.Entity.Collection
{
    /// <summary>
    /// 商品导入记录
    /// </summary>
    public class ImportRecordInfo
    {

        /// <summary>
        /// 导入的用户 
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// 导入的店铺 
        /// </summary>
        public int ShopId { get; set; }

        /// <summary>
        /// 商品唯一标识
        /// </summary>
        public string ProductIdentity { get; set; }

        /// <summary>
        /// 导入时间
        /// </summary>
        public DateTime CreateTime { get; set; }

    }
}
