/*
 * Remote client for SKU optimization suggestions on a shop, posting form fields to
 * ProductOptimization.ashx. Calls go through ContractHelper.ExecMethod with the MemberInfo given
 * at construction, and each reply is deserialized. GetList reads an array of long product ids, and
 * SetIsOptimization sends such an array back with a shop id.
 */
using System;
using JSON.GTA.API.Contract.Interface;
using System.Collections.Specialized;
using System.Reflection;
using System.Linq;

namespace JSON.GTA.API.Contract.Client
{
    /// <summary>
    /// SKU建议停用localclient
    /// </summary>
    public class ProductOptimizationClient : IProductOptimization
    {
        private readonly MemberInfo _member;
        // ReSharper disable once InconsistentNaming
        private readonly string _serviceUrl;

        public ProductOptimizationClient(string serviceUrl, MemberInfo member)
        {
            _serviceUrl = serviceUrl + "ProductOptimization.ashx";
            _member = member;
        }

        /// <summary>
        /// The local name differs from the remote one: this calls "GetSuggestionsList". Shop ids of
        /// zero or below throw before the call.
        /// </summary>
        public long[] GetList(int shopid)
        {
            if (shopid <= 0)
                throw new ArgumentOutOfRangeException("shopid");

            var parameter = new NameValueCollection();
            parameter["shopid"] = shopid.ToString();
            var response = ContractHelper.ExecMethod(_serviceUrl, "GetSuggestionsList", _member, parameter, 1);
            return ContractHelper.Deserialize<long[]>(response);
        }

        public bool SetIsOptimization(int shopid, long[] productids)
        {
            // An empty array throws ArgumentOutOfRangeException, and a null array makes LINQ's Any
            // throw ArgumentNullException; unlike GetList, shopid is not checked here.
            if (!productids.Any())
                throw new ArgumentOutOfRangeException("productids");

            var parameter = new NameValueCollection();
            parameter["shopid"] = shopid.ToString();
            parameter["productids"] = ContractHelper.Serialize(productids);
            var response = ContractHelper.ExecMethod(_serviceUrl, "SetIsOptimization", _member, parameter, 1);
            return ContractHelper.Deserialize<bool>(response);
        }
    }
}
