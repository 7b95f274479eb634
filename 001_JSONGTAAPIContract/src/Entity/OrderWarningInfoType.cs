namespace JSON.GTA.API.Contract.Entity
{
    /// <summary>
    /// 订单警告提示类型
    /// </summary>
    public enum OrderWarningInfoType
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknown,
        /// <summary>
        /// 备仓
        /// </summary>
        StockPre,
    }
}
