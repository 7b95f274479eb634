/*
 * Client for the blacklist handler. Each method validates its input, packs it into a
 * NameValueCollection, and sends it through ContractHelper.ExecMethod with the handler URL, the
 * operation name, the member given at construction and the literal 1. The reply is deserialized
 * into the return type.
 */
using System;
using System.Collections.Specialized;

namespace JSON.GTA.API.Contract
{
    public class BlackListClient : IBlackList
    {
        private readonly MemberInfo _member;
        private readonly string _serviceUrl;
        public BlackListClient(string serviceUrl, MemberInfo member)
        {
            _serviceUrl = serviceUrl + "BlackListHandler.ashx";
            _member = member;
        }

        #region IBlackList 成员

        public bool AddBuyerToBlackList(BlackList blackList)
        {
            if (blackList == null)
            {
                throw new ArgumentOutOfRangeException("blackList");
            }

            var parameters = new NameValueCollection();
            parameters["blackList"] = ContractHelper.Serialize(blackList);

            return ContractHelper.Deserialize<bool>(
                ContractHelper.ExecMethod(_serviceUrl, "AddBuyerToBlackList", _member,
                parameters, 1));
        }

        public BlackList GetBlackList(string buyerId)
        {
            // Only null is refused; an empty or whitespace buyer id still goes to the handler,
            // sent as raw text without Serialize.
            if (buyerId == null)
            {
                throw new ArgumentOutOfRangeException("buyerId");
            }

            var parameters = new NameValueCollection();
            parameters["buyerId"] = buyerId;

            return ContractHelper.Deserialize<BlackList>(
                ContractHelper.ExecMethod(_serviceUrl, "GetBlackList", _member,
                parameters, 1));
        }

        public bool RemoveBuyerFromBlackList(int blackListId, ShopType shopType)
        {
            // Ids of zero or below are rejected before any request.
            if (blackListId <= 0)
            {
                throw new ArgumentOutOfRangeException("blackListId");
            }

            var parameters = new NameValueCollection();
            parameters["blackListId"] = ContractHelper.Serialize(blackListId);
            // Unlike the enum parameters in the other clients, shopType here goes through
            // ContractHelper.Serialize instead of ToString, so the handler receives that helper's
            // encoding of the value.
            parameters["shopType"] = ContractHelper.Serialize(shopType);

            return ContractHelper.Deserialize<bool>(
                ContractHelper.ExecMethod(_serviceUrl, "RemoveBuyerFromBlackList", _member,
                parameters, 1));
        }

        #endregion
    }
}
