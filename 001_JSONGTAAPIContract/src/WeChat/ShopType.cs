namespace JSON.WeChat
{
    /// <summary>
    /// 店铺类型（与 JSON.GTA.API.Contract.ShopType 的 Ali、AliChoice 同值）
    /// </summary>
    public enum ShopType
    {
        速卖通国际站 = 1,
        速卖通全托管 = 40
    }
}
