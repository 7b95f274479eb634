/*
 * Wraps order operations as remote calls to the MsOrderHandle.ashx handler. Each method validates
 * its inputs, builds form values, calls ContractHelper.ExecMethod with the stored member, and
 * deserializes the JSON reply. The endpoint and member are protected, so subclasses can issue
 * further calls against the same handler.
 */
using System;
using System.Collections.Specialized;
using System.Linq;

namespace JSON.GTA.API.Contract
{
    public class MsOrderClient : IMsOrder
    {
        /// <summary>
        /// Protected rather than private, so derived clients can read the member and endpoint.
        /// </summary>
        protected readonly MemberInfo _member;
        protected readonly string _serviceUrl;

        public MsOrderClient(string serviceUrl, MemberInfo member)
        {
            // The base URL must already end with a slash, because the handler name is appended
            // directly.
            _serviceUrl = serviceUrl + "MsOrderHandle.ashx";
            _member = member;
        }

        public ListResult<MsOrder> QueryOrders(int pageIndex, int pageSize, MsOrderCondition condition)
        {
            // Pages start at 1. pageSize has no upper bound here, unlike QueryPaymentRecords in
            // MemberClient.
            if (pageIndex <= 0)
            {
                throw new ArgumentOutOfRangeException("pageIndex");
            }
            if (pageSize <= 0)
            {
                throw new ArgumentOutOfRangeException("pageSize");
            }

            var nvc = new NameValueCollection();
            nvc["pageIndex"] = pageIndex.ToString();
            nvc["pageSize"] = pageSize.ToString();
            // condition is not checked and is handed straight to ContractHelper.Serialize.
            nvc["condition"] = ContractHelper.Serialize<MsOrderCondition>(condition);
            string json = ContractHelper.ExecMethod(_serviceUrl, "QueryOrders", _member, nvc);
            return ContractHelper.Deserialize<ListResult<MsOrder>>(json);
        }

        public MsOrderDetail GetOrderDetail(long oId)
        {
            // Only 0 is rejected; negative ids are sent.
            if (oId == 0)
            {
                throw new ArgumentNullException("oId");
            }
            var nvc = new NameValueCollection();
            nvc["oId"] = oId.ToString();
            string json = ContractHelper.ExecMethod(_serviceUrl, "GetOrderDetail", _member, nvc);
            return ContractHelper.Deserialize<MsOrderDetail>(json);
        }

        public BuildPackageResult BuildPackage(long[] orderIds, bool isRePackage = false)
        {
            // Count() is the LINQ extension, evaluated after the null test. The exception names
            // "orders", matching the form key used below.
            if (orderIds == null || orderIds.Count() == 0)
            {
                throw new ArgumentNullException("orders");
            }
            var nvc = new NameValueCollection();
            nvc["orders"] = ContractHelper.Serialize<long[]>(orderIds);
            // The flag goes through ContractHelper.Serialize, so its text is whatever that
            // serializer writes for a bool, not bool.ToString.
            nvc["isRePackage"] = ContractHelper.Serialize<bool>(isRePackage);
            string json = ContractHelper.ExecMethod(_serviceUrl, "BuildPackage", _member, nvc);
            return ContractHelper.Deserialize<BuildPackageResult>(json);
        }

        public BuildAllPackageResult BuildAllPackage(short orderStatus)
        {
            // Zero is rejected; any other value, including negatives, is sent as decimal text.
            if (orderStatus == 0)
            {
                throw new ArgumentNullException("orderStatus");
            }

            var nvc = new NameValueCollection();
            nvc["orderStatus"] = orderStatus.ToString();
            string json = ContractHelper.ExecMethod(_serviceUrl, "BuildAllPackage", _member, nvc);
            return ContractHelper.Deserialize<BuildAllPackageResult>(json);
        }
    }
}
