namespace JSON.GTA.API.Contract.Entity
{
    /// <summary>
    /// 配置类型编号
    /// </summary>
    public enum ConfigTypeEnum
    {
        /// <summary>
        /// smt物流规则信息
        /// </summary>
        SmtLogisticsRuleInfo = 1,

        /// <summary>
        /// Smt商品图片Oss是否启用
        /// </summary>
        SmtImageByOss = 2,

        /// <summary>
        /// Pop订单爬取发生是否设置爬取范围
        /// </summary>
        PopOrderProductMaxQuantity = 3,
    }
}
