using JSON.WeChat;
using System;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 店铺简要信息
    /// </summary>
    public class ShopSimpleInfo
    {

        /// <summary>
        /// 主键
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Member id linked to the shop.
        /// </summary>
        public int MemberId { get; set; }

        /// <summary>
        /// 店铺名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 店铺标识
        /// </summary>
        public string Identity { get; set; }

        /// <summary>
        /// 易楚平台上接入的店铺都有一个访问令牌
        /// </summary>
        public string ShopAccessToken { get; set; }

        /// <summary>
        /// 店铺类型
        /// </summary>
        public int ShopType { get; set; }
        /// <summary>
        /// 店铺到期时间
        /// </summary>
        public DateTime? ExpirationDate { get; set; }
        /// <summary>
        /// 获取店铺商户号
        /// </summary>
        /// <returns></returns>
        public string GetMerchantCode()
        {
            // The stored int is cast to the ShopType enum; an int with no matching member falls
            // through to default.
            switch ((JSON.WeChat.ShopType)this.ShopType)
            {
                // Each listed shop type maps to a fixed merchant code string.
                case JSON.WeChat.ShopType.速卖通国际站:
                    return "AECHOICE";
                case JSON.WeChat.ShopType.速卖通全托管:
                    return "AEFF";
                // Every other shop type has no merchant code, so callers must handle null.
                default:
                    return null;
            }

        }
    }
}
