using System.Collections.Generic;
using JSON.GTA.API.Contract.Entity.Filter;

namespace JSON.GTA.API.Contract.Interface
{
    /// <summary>
    /// 物流规则操作接口
    /// </summary>
    public interface ILogisticsRule
    {
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <returns></returns>
        List<RuleInfo> GetList();

        /// <summary>
        /// 获取当个规则
        /// </summary>
        /// <returns></returns>
        RuleInfo GetById(int id);


        /// <summary>
        /// 保存物流规则
        /// </summary>
        /// <param name="ruleInfo"></param>
        /// <returns></returns>
        bool Save(RuleInfo ruleInfo);

        /// <summary>
        /// 修改物流规则
        /// </summary>
        /// <param name="updateRuleInfo"></param>
        /// <returns></returns>
        bool Update(RuleInfo updateRuleInfo);

        /// <summary>
        /// 删除信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        bool Delete(int id);

        /// <summary>
        /// 获取所有风险类型
        /// </summary>
        /// <returns></returns>
        LogisticsRiskRate[] GetRiskRates();
    }
}
