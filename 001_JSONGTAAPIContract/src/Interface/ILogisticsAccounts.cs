using JSON.GTA.API.Contract.Entity;

namespace JSON.GTA.API.Contract.Interface
{
    /// <summary>
    /// 物流账号操作接口
    /// </summary>
    public interface ILogisticsAccounts
    {
        /// <summary>
        /// 保存物流设置
        /// </summary>
        /// <returns></returns>
        bool SaveSetting(int key, string content);

        /// <summary>
        /// 获取物流设置
        /// </summary>
        /// <returns></returns>
        string GetSetting(int key);


        /// <summary>
        /// 保存物流账号
        /// </summary>
        /// <returns></returns>
        bool SaveLogistiAccount(LogisticsAccount account);

        /// <summary>
        /// 保存物流账号
        /// </summary>
        /// <returns></returns>
        bool SaveLogistiAccounts(LogisticsAccount[] accounts);

        /// <summary>
        /// 删除账号
        /// </summary>
        /// <returns></returns>
        bool DeleteAccount(int seqId);

        /// <summary>
        /// 获取物流账号
        /// </summary>
        LogisticsAccount[] GetAccounts(int logistCompanyId);

    }
}
