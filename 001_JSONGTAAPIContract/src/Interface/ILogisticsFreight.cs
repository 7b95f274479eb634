using System.Collections.Generic;
using JSON.GTA.API.Contract.Entity.Filter;

namespace JSON.GTA.API.Contract.Interface
{
    /// <summary>
    /// 物流运费操作接口
    /// </summary>
    public interface ILogisticsFreight
    {
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <returns></returns>
        List<LogisticsFreightInfo> GetList();
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <returns></returns>
        List<LogisticsFreightInfo> GetList1();
        /// <summary>
        /// 获取系统列表
        /// </summary>
        /// <returns></returns>
        List<LogisticsFreightInfo> GetSystemList();

        /// <summary>
        /// 获取当个物流运费
        /// </summary>
        /// <returns></returns>
        LogisticsFreightInfo GetById(int id);


        /// <summary>
        /// 保存物流运费
        /// </summary>
        /// <param name="logisticsFreightInfo"></param>
        /// <returns></returns>
        bool Save(LogisticsFreightInfo logisticsFreightInfo);

        /// <summary>
        /// 修改物流信息
        /// </summary>
        /// <param name="logisticsFreightInfo"></param>
        /// <returns></returns>
        bool Update(LogisticsFreightInfo logisticsFreightInfo);

        /// <summary>
        /// 删除信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        bool Delete(int id);

        /// <summary>
        /// 保存系统的更新物流运费
        /// </summary>
        /// <param name="logisticsFreightInfo"></param>
        /// <returns></returns>
        bool UpdateSystemInfo(LogisticsFreightInfo logisticsFreightInfo);

        /// <summary>
        /// 保存系统的保存物流运费
        /// </summary>
        /// <param name="logisticsFreightInfo"></param>
        /// <returns></returns>
        bool SaveSystemInfo(LogisticsFreightInfo logisticsFreightInfo);

        /// <summary>
        /// 生成口令
        /// </summary>
        /// <param name="FilterInfoIds">配置ID</param>
        /// <returns></returns>
        string GeneratePassword(int[] FilterInfoIds);

        /// <summary>
        /// 复制配置
        /// </summary>
        /// <param name="password">口令</param>
        /// <returns></returns>
        bool CopyByPassword(string password);
    }
}
