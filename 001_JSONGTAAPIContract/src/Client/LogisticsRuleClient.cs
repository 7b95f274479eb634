/*
 * Calls a remote logistics-rule handler, LogisticsRule.ashx. Each method packs its arguments into
 * a NameValueCollection and sends it with ContractHelper.ExecMethod under a method name. It then
 * deserializes the reply string into the return type. The URL and MemberInfo are fixed at
 * construction and shared by every call. Rule objects travel as text from ContractHelper.Serialize
 * in a single form field.
 */
using JSON.GTA.API.Contract.Entity.Filter;
using JSON.GTA.API.Contract.Interface;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Reflection;

namespace JSON.GTA.API.Contract.Client
{
    public class LogisticsRuleClient : ILogisticsRule
    {
        private readonly MemberInfo _member;
        private readonly string _serviceUrl;

        /// <summary>
        /// The handler name is appended with no separator, so serviceUrl must already end in a path
        /// separator: a base ending in "/api/" yields ".../api/LogisticsRule.ashx".
        /// </summary>
        public LogisticsRuleClient(String serviceUrl, MemberInfo member)
        {
            _serviceUrl = serviceUrl + "LogisticsRule.ashx";
            _member = member;
        }
        /// <summary>
        /// Ids of zero or below throw ArgumentNullException and no request is sent; a positive id
        /// goes out as its decimal text, e.g. 7 becomes "7".
        /// </summary>
        public bool Delete(int id)
        {
            if (id <= 0) throw new ArgumentNullException("id");

            NameValueCollection parameter = new NameValueCollection();
            parameter["Id"] = id.ToString();
            string response = ContractHelper.ExecMethod(_serviceUrl, "Delete", _member, parameter, 1);
            return ContractHelper.Deserialize<bool>(response);
        }

        public RuleInfo GetById(int id)
        {
            if (id <= 0) throw new ArgumentNullException("id");

            NameValueCollection parameter = new NameValueCollection();
            parameter["Id"] = id.ToString();
            string response = ContractHelper.ExecMethod(_serviceUrl, "GetById", _member, parameter, 1);
            return ContractHelper.Deserialize<RuleInfo>(response);
        }

        public List<RuleInfo> GetList()
        {
            NameValueCollection parameter = new NameValueCollection();

            string response = ContractHelper.ExecMethod(_serviceUrl, "GetList", _member, parameter, 1);
            return ContractHelper.Deserialize<List<RuleInfo>>(response);
        }

        public LogisticsRiskRate[] GetRiskRates()
        {
            // Passes null for the parameters instead of the empty collection that GetList sends.
            string response = ContractHelper.ExecMethod(_serviceUrl, "GetRiskRates", _member, null, 1);
            return ContractHelper.Deserialize<LogisticsRiskRate[]>(response);
        }

        /// <summary>
        /// Save and Update post the same "RuleInfo" field, so only the method name given to
        /// ExecMethod tells the handler which action to take.
        /// </summary>
        public bool Save(RuleInfo ruleInfo)
        {
            if (ruleInfo == null) throw new ArgumentNullException("ruleInfo");

            NameValueCollection parameter = new NameValueCollection();
            parameter["RuleInfo"] = ContractHelper.Serialize(ruleInfo);
            string response = ContractHelper.ExecMethod(_serviceUrl, "Save", _member, parameter, 1);
            return ContractHelper.Deserialize<bool>(response);
        }

        public bool Update(RuleInfo updateRuleInfo)
        {
            if (updateRuleInfo == null) throw new ArgumentNullException("updateRuleInfo");

            NameValueCollection parameter = new NameValueCollection();
            parameter["RuleInfo"] = ContractHelper.Serialize(updateRuleInfo);
            string response = ContractHelper.ExecMethod(_serviceUrl, "Update", _member, parameter, 1);
            return ContractHelper.Deserialize<bool>(response);
        }
    }
}
