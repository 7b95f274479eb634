/*
 * Wraps the remote address-info handler behind IAddressInfo. Each method checks its argument
 * locally, packs it into a NameValueCollection under one named key, and hands
 * ContractHelper.ExecMethod the handler URL, an operation name, the stored member and the literal
 * 1. The returned text is read back with ContractHelper.Deserialize into the method's return type.
 * Nothing is cached between calls, and the two readonly fields set in the constructor are the only
 * shared state.
 */
using JSON.GTA.API.Contract;
using JSON.GTA.API.Contract.Interface;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace JSON.GTA.API.Contract
{
    public class AddressInfoClient : IAddressInfo
    {
        private readonly MemberInfo _member;
        private readonly string _serviceUrl;
        public AddressInfoClient(string serviceUrl, MemberInfo member)
        {
            // The handler file name is appended with no separator, so the base URL must already
            // end in a slash; a base of "api/" yields "api/AddressInfoHandler.ashx".
            _serviceUrl = serviceUrl + "AddressInfoHandler.ashx";
            _member = member;
        }

        public bool AddAddressInfo(AddressInfo entity)
        {
            // A null entity is stopped here, before any parameter collection is built.
            if (entity == null)
            {
                throw new ArgumentOutOfRangeException("entity");
            }

            var parameters = new NameValueCollection();
            parameters["entity"] = ContractHelper.Serialize(entity);
            return ContractHelper.Deserialize<bool>(
                ContractHelper.ExecMethod(_serviceUrl, "AddAddressInfo", _member,
                parameters, 1));
        }

        public bool DeleteAddressInfo(int id)
        {
            if (id < 1)
            {
                throw new ArgumentOutOfRangeException("id");
            }

            var parameters = new NameValueCollection();
            // The id is encoded with ContractHelper.Serialize rather than plain ToString, so its
            // sent form follows that helper.
            parameters["id"] = ContractHelper.Serialize(id);

            return ContractHelper.Deserialize<bool>(
                ContractHelper.ExecMethod(_serviceUrl, "DeleteAddressInfo", _member,
                parameters, 1));
        }

        public List<AddressInfo> GetAddressInfoList(int MemberId)
        {
            if (MemberId < 1)
            {
                throw new ArgumentOutOfRangeException("MemberId");
            }
            var parameters = new NameValueCollection();
            parameters["MemberId"] = ContractHelper.Serialize(MemberId);

            return ContractHelper.Deserialize<List<AddressInfo>>(
                ContractHelper.ExecMethod(_serviceUrl, "GetAddressInfoList", _member,
                parameters, 1));
        }

        public bool UpdateAddressInfo(AddressInfo entity)
        {
            if (entity == null)
            {
                throw new ArgumentOutOfRangeException("entity");
            }

            var parameters = new NameValueCollection();
            parameters["entity"] = ContractHelper.Serialize(entity);

            return ContractHelper.Deserialize<bool>(
                ContractHelper.ExecMethod(_serviceUrl, "UpdateAddressInfo", _member,
                parameters, 1));
        }
    }
}
