using JSON.GTA.API.Contract.Entity;

namespace JSON.GTA.API.Contract.Interface
{
    /// <summary>
    /// Erp账号登录
    /// </summary>
    public interface IErpLogin
    {
        /// <summary>
        /// 登录
        /// </summary>
        /// <returns></returns>
        ErpLoginRes Login(ErpLoginReq loginReq);

        /// <summary>
        /// 获取店铺
        /// </summary>
        /// <returns></returns>
        ErpShop GetShop(ErpShopReq shopReq);

        /// <summary>
        /// 更新授权Token
        /// </summary>
        /// <returns></returns>
        bool SetToken(ErpShopTokenReq shopReq);

        /// <summary>
        /// 更新店铺昵称
        /// </summary>
        /// <returns></returns>
        bool SetNickname(ErpShopNicknameReq shopReq);

        /// <summary>
        /// 解绑店铺
        /// </summary>
        /// <returns></returns>
        bool ShopUnbind(ErpShopReq shopReq);

        /// <summary>
        /// 绑定店铺
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        ErpShop ShopBind(ErpShop shop);
    }
}
