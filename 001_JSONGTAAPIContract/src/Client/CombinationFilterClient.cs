/*
 * Calls a remote combination-filter service. Each method packs its arguments into a
 * NameValueCollection and passes it, together with the stored member and a method name, to
 * ContractHelper.ExecMethod against the CombinationFilter.ashx endpoint.
 * ContractHelper.Deserialize then turns the reply into the return type. Entity arguments travel as
 * one serialized string under the OrderFilter key, and ids travel as decimal text. The endpoint is
 * fixed once in the constructor and shared by every call.
 */
using JSON.GTA.API.Contract.Entity.Filter;
using JSON.GTA.API.Contract.Interface;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
namespace JSON.GTA.API.Contract.Client
{
    public class CombinationFilterClient : ICombinationFilter
    {
        /// <summary>
        /// The member is passed with every call and is never checked for null here.
        /// </summary>
        private readonly MemberInfo _member;

        private readonly string _serviceUrl;

        public CombinationFilterClient(string serviceUrl, MemberInfo member)
        {
            this._serviceUrl = serviceUrl + "CombinationFilter.ashx";
            this._member = member;
        }

        public bool Delete(int id)
        {
            // Zero and negative ids are rejected locally with ArgumentNullException, so no request
            // is sent for them.
            if (id <= 0)
            {
                throw new ArgumentNullException("id");
            }
            NameValueCollection parameters = new NameValueCollection()
            {
                { "Id", id.ToString() }
            };
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "Delete", this._member, parameters, 1));
        }

        public CombinationFilterInfo GetById(int id)
        {
            if (id <= 0)
            {
                throw new ArgumentNullException("id");
            }
            NameValueCollection parameters = new NameValueCollection()
            {
                { "Id", id.ToString() }
            };
            return ContractHelper.Deserialize<CombinationFilterInfo>(ContractHelper.ExecMethod(this._serviceUrl, "GetById", this._member, parameters, 1));
        }

        public List<CombinationFilterInfo> GetList()
        {
            // An empty collection still goes through ExecMethod, so the method name alone selects
            // the server operation.
            NameValueCollection parameters = new NameValueCollection();
            return ContractHelper.Deserialize<List<CombinationFilterInfo>>(ContractHelper.ExecMethod(this._serviceUrl, "GetList", this._member, parameters, 1));
        }

        public bool Save(CombinationFilterInfo orderFilter)
        {
            if (orderFilter == null)
            {
                throw new ArgumentNullException("orderFilter");
            }
            NameValueCollection parameters = new NameValueCollection();
            // Save and Update send the same key and payload and differ only in the method name
            // passed to ExecMethod.
            parameters["OrderFilter"] = ContractHelper.Serialize<CombinationFilterInfo>(orderFilter);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "Save", this._member, parameters, 1));
        }

        public bool SetEnable(int id, bool isEnable)
        {
            // No range check on id here, unlike Delete and GetById; bool.ToString sends "True" or
            // "False".
            NameValueCollection parameters = new NameValueCollection()
            {
                { "Id", id.ToString() },
                { "IsEnable", isEnable.ToString() }
            };
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "SetEnable", this._member, parameters, 1));
        }

        public bool SetOftened(int id, bool isOftened)
        {
            // Same shape as SetEnable, with the flag under the IsOftened key.
            NameValueCollection parameters = new NameValueCollection()
            {
                { "Id", id.ToString() },
                { "IsOftened", isOftened.ToString() }
            };
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "SetOftened", this._member, parameters, 1));
        }

        public bool Update(CombinationFilterInfo orderFilter)
        {
            if (orderFilter == null)
            {
                throw new ArgumentNullException("orderFilter");
            }
            NameValueCollection parameters = new NameValueCollection();
            // The whole entity is serialized into a single form value rather than spread across
            // several keys.
            parameters["OrderFilter"] = ContractHelper.Serialize<CombinationFilterInfo>(orderFilter);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "Update", this._member, parameters, 1));
        }
    }
}
