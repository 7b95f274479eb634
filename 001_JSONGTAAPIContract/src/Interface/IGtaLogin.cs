using JSON.GTA.API.Contract.Entity;

namespace JSON.GTA.API.Contract.Interface
{
    /// <summary>
    /// gta账号登录
    /// </summary>
    public interface IGtaLogin
    {
        /// <summary>
        /// 登录
        /// </summary>
        /// <returns></returns>
        MemberInfo Login(GtaLoginReq loginReq);

        /// <summary>
        /// 登录服务
        /// </summary>
        /// <returns></returns>
        MemberInfo LoginForThirdParty(GtaLoginForThirdPartyReq loginReq);

        /// <summary>
        /// 绑定商城
        /// </summary>
        /// <returns></returns>
        GtaShop ShopBind(GtaShop shop);

        /// <summary>
        /// 校验昵称是否存在
        /// </summary>
        /// <returns></returns>
        bool ExistNickName(string nickName);

        /// <summary>
        /// 根据店铺类型校验昵称是否已经绑定
        /// </summary>
        /// <returns></returns>
        bool ExistNickNameByShopType(GtaExistNameInfo info);

        /// <summary>
        /// 修改母,子店铺的Id
        /// </summary>
        /// <returns></returns>
        bool UpdateParentShopId(GtaParentShopIdReq shopReq);

        /// <summary>
        /// 设置是否启用共享
        /// </summary>
        /// <returns></returns>
        bool SetIsEnableShare(bool isEnable);

        /// <summary>
        /// 修改对应token
        /// </summary>
        /// <returns></returns>
        bool UpdateToken(GtaUpdateTokenReq updateTokenReq);


        /// <summary>
        /// 修改商店分组Id
        /// </summary>
        /// <returns></returns>
        bool UpdateGroupId(int  shopId, int  GroupingId);

        /// <summary>
        /// 修改卖家Id
        /// </summary>
        /// <returns></returns>
        bool UpdateSellerId(int shopId, long sellerId, string aliChannel, long channelSellerId);

        /// <summary>
        /// 通过Id获取商店信息
        /// </summary>
        /// <returns></returns>
        GtaShop GetShopById(int shopId);

        /// <summary>
        /// 同步shop的shopsource覆盖老账号
        /// </summary>
        bool UpdateShopSource(System.Collections.Generic.List<int> shopIds);

        /// <summary>
        /// 速卖通全托管管服平台绑定
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        GtaShop SmtChoiceShopBind(GtaShop shop);

        /// <summary>
        /// Tiktok ShopCipher更新
        /// </summary>
        bool UpdateTiktokShopCipher(GtaShop shop);

        /// <summary>
        /// Returns the global configuration entries as a list. It takes no shop, member or key
        /// argument, so callers receive every entry the implementation chooses to expose and must
        /// pick the one they need themselves. The empty and failure cases are up to the
        /// implementation.
        /// </summary>
        System.Collections.Generic.List<GlobalConfigInfo> GetGlobalConfigs();

    }
}
