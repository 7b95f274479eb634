using JSON.GTA.API.Contract.Entity.Filter;
using System.Collections.Generic;

namespace JSON.GTA.API.Contract.Interface
{
    /// <summary>
    /// 组合筛选
    /// </summary>
    public interface ICombinationFilter
    {
        /// <summary>
        /// 获取筛选信息
        /// </summary>
        /// <returns></returns>
        CombinationFilterInfo GetById(int id);
        /// <summary>
        /// 获取筛选列表
        /// </summary>
        /// <returns></returns>
        List<CombinationFilterInfo> GetList();
        /// <summary>
        /// 新增筛选配置
        /// </summary>
        /// <param name="combinationFilterInfo"></param>
        /// <returns></returns>
        bool Save(CombinationFilterInfo combinationFilterInfo);
        /// <summary>
        /// 修改筛选配置
        /// </summary>
        /// <param name="combinationFilterInfo"></param>
        /// <returns></returns>
        bool Update(CombinationFilterInfo combinationFilterInfo);
        /// <summary>
        /// 删除筛选配置
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        bool Delete(int id);

        /// <summary>
        /// 设置常用
        /// </summary>
        /// <param name="id"></param>
        /// <param name="isOftened"></param>
        /// <returns></returns>
        bool SetOftened(int id, bool isOftened);
        /// <summary>
        /// 设置启用
        /// </summary>
        /// <param name="id"></param>
        /// <param name="isEnable"></param>
        /// <returns></returns>
        bool SetEnable(int id, bool isEnable);
    }
}
