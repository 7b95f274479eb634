/*
 * Calls a remote order-filter handler, OrderFilter.ashx. Each method fills a NameValueCollection
 * and posts it through ContractHelper.ExecMethod with a method name and the MemberInfo held since
 * construction. It then deserializes the reply string into its return type. Objects and arrays
 * travel as text from ContractHelper.Serialize in one field, while ids and flags are sent with
 * ToString. Only Delete, GetById, Save and Update check their arguments; the other methods forward
 * whatever they get.
 */
using JSON.GTA.API.Contract.Entity.Filter;
using JSON.GTA.API.Contract.Interface;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Reflection;

namespace JSON.GTA.API.Contract.Client
{
    public class OrderFilterClient : IOrderFilter
    {
        private readonly MemberInfo _member;
        private readonly string _serviceUrl;

        public OrderFilterClient(String serviceUrl, MemberInfo member)
        {
            // Appends the handler name straight onto serviceUrl, so the base must end with a path
            // separator.
            _serviceUrl = serviceUrl + "OrderFilter.ashx";
            _member = member;
        }
        /// <summary>
        /// Non-positive ids raise ArgumentNullException before any call; for id 5 the field "Id" is
        /// sent as "5".
        /// </summary>
        public bool Delete(int id)
        {
            if (id <= 0) throw new ArgumentNullException("id");

            NameValueCollection parameter = new NameValueCollection();
            parameter["Id"] = id.ToString();
            string response = ContractHelper.ExecMethod(_serviceUrl, "Delete", _member, parameter, 1);
            return ContractHelper.Deserialize<bool>(response);
        }

        public OrderFilterInfo GetById(int id)
        {
            if (id <= 0) throw new ArgumentNullException("id");

            NameValueCollection parameter = new NameValueCollection();
            parameter["Id"] = id.ToString();
            string response = ContractHelper.ExecMethod(_serviceUrl, "GetById", _member, parameter, 1);
            return ContractHelper.Deserialize<OrderFilterInfo>(response);
        }

        public List<OrderFilterInfo> GetList(FilterType filterType)
        {
            NameValueCollection parameter = new NameValueCollection();
            // The filter type is sent as its ToString text with no check.
            parameter["FilterType"] = filterType.ToString();

            string response = ContractHelper.ExecMethod(_serviceUrl, "GetList", _member, parameter, 1);
            return ContractHelper.Deserialize<List<OrderFilterInfo>>(response);
        }

        /// <summary>
        /// Save returns an int deserialized from the reply, while Update returns a bool; both send
        /// the object under the "OrderFilter" key.
        /// </summary>
        public int Save(OrderFilterInfo orderFilter)
        {
            if (orderFilter == null) throw new ArgumentNullException("orderFilter");

            NameValueCollection parameter = new NameValueCollection();
            parameter["OrderFilter"] = ContractHelper.Serialize(orderFilter);
            string response = ContractHelper.ExecMethod(_serviceUrl, "Save", _member, parameter, 1);
            return ContractHelper.Deserialize<int>(response);
        }

        public bool Update(OrderFilterInfo orderFilter)
        {
            if (orderFilter == null) throw new ArgumentNullException("orderFilter");

            NameValueCollection parameter = new NameValueCollection();
            parameter["OrderFilter"] = ContractHelper.Serialize(orderFilter);
            string response = ContractHelper.ExecMethod(_serviceUrl, "Update", _member, parameter, 1);
            return ContractHelper.Deserialize<bool>(response);
        }

        /// <summary>
        /// No id check here, so zero or negative ids reach the handler; bool.ToString sends "True"
        /// or "False".
        /// </summary>
        public bool SetEnable(int id, bool isEnable)
        {
            NameValueCollection parameter = new NameValueCollection();
            parameter["Id"] = id.ToString();
            parameter["IsEnable"] = isEnable.ToString();
            string response = ContractHelper.ExecMethod(_serviceUrl, "SetEnable", _member, parameter, 1);
            return ContractHelper.Deserialize<bool>(response);
        }

        /// <summary>
        /// Same shape as SetEnable but with the "IsOftened" key and remote method "SetOftened".
        /// </summary>
        public bool SetOftened(int id, bool isOftened)
        {
            NameValueCollection parameter = new NameValueCollection();
            parameter["Id"] = id.ToString();
            parameter["IsOftened"] = isOftened.ToString();
            string response = ContractHelper.ExecMethod(_serviceUrl, "SetOftened", _member, parameter, 1);
            return ContractHelper.Deserialize<bool>(response);
        }

        /// <summary>
        /// The whole id array is serialized into one field named "FilterInfoId", and the reply is
        /// deserialized as a string.
        /// </summary>
        public string GeneratePassword(int[] FilterInfoIds)
        {
            NameValueCollection parameter = new NameValueCollection();
            parameter["FilterInfoId"] = ContractHelper.Serialize(FilterInfoIds);
            string response = ContractHelper.ExecMethod(_serviceUrl, "GeneratePassword", _member, parameter, 1);
            return ContractHelper.Deserialize<string>(response);
        }

        public bool CopyByPassword(string password)
        {
            NameValueCollection parameter = new NameValueCollection();
            // The password goes into the form as plain text, not through Serialize, under the
            // lowercase key "password"; a null value is passed as is.
            parameter["password"] = password;
            string response = ContractHelper.ExecMethod(_serviceUrl, "CopyByPassword", _member, parameter, 1);
            return ContractHelper.Deserialize<bool>(response);
        }
    }
}
