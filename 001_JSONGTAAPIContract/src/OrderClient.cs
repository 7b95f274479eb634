/*
 * Client proxy for a shop's custom order records. Each method first requires a positive shopId,
 * which is sent as plain text. The other arguments join it in a NameValueCollection, which goes to
 * the order handler, and the Json reply is deserialized. Paging is 1-based, with the page size
 * capped at 100.
 */
namespace JSON.GTA.API.Contract
{
    using System;
    using System.Reflection;

    public class OrderClient : IOrder
    {

        protected readonly MemberInfo _member;
        protected readonly string _serviceUrl;

        public OrderClient(string serviceUrl, MemberInfo member)
        {
            // "OrderHandle.ashx" is appended by plain concatenation, so serviceUrl needs its
            // trailing separator.
            _serviceUrl = serviceUrl + "OrderHandle.ashx";
            _member = member;
        }


        public bool DeleteAllCustoms(int shopId)
        {
            if (shopId <= 0)
            {
                throw new ArgumentOutOfRangeException("shopId");
            }
            var arg = new System.Collections.Specialized.NameValueCollection();
            arg["shopId"] = shopId.ToString();
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "DeleteAllCustoms", this._member, arg, (byte)ContractHelper.TransFormat.Json));
        }
        /// <summary>
        /// Null and empty id arrays both throw ArgumentOutOfRangeException, the same type used for
        /// a bad shopId. The ids are serialized as a single value.
        /// </summary>
        public OrderCustom[] GetCustomListByOrderIds(int shopId, long[] orderIds)
        {

            if (shopId <= 0)
            {
                throw new ArgumentOutOfRangeException("shopId");
            }
            if (orderIds == null || orderIds.Length == 0)
            {
                throw new ArgumentOutOfRangeException("orderIds");
            }
            var arg = new System.Collections.Specialized.NameValueCollection();
            arg["shopId"] = shopId.ToString();
            arg["orderIds"] = ContractHelper.Serialize(orderIds);

            return ContractHelper.Deserialize<OrderCustom[]>(ContractHelper.ExecMethod(_serviceUrl, "GetCustomListByOrderIds", this._member, arg, (byte)ContractHelper.TransFormat.Json));

        }

        public ListResult<OrderCustom> GetCustomList(int shopId, int pageIndex, int pageSize)
        {
            if (shopId <= 0)
            {
                throw new ArgumentOutOfRangeException("shopId");
            }
            // Unlike MsPackageClient.QueryPackages, a pageIndex of zero or below is not moved to
            // page 1; it throws.
            if (pageIndex <= 0)
            {
                throw new ArgumentOutOfRangeException("pageIndex");
            }
            // Sizes from 1 to 100 pass. For example, 100 is accepted while 0 and 101 throw before
            // any request.
            if (pageSize <= 0 || pageSize > 100)
            {
                throw new ArgumentOutOfRangeException("pageSize");
            }
            var arg = new System.Collections.Specialized.NameValueCollection();
            arg["shopId"] = shopId.ToString();
            arg["pageIndex"] = pageIndex.ToString();
            arg["pageSize"] = pageSize.ToString();

            return ContractHelper.Deserialize<ListResult<OrderCustom>>(ContractHelper.ExecMethod(_serviceUrl, "GetCustomList", this._member, arg, (byte)ContractHelper.TransFormat.Json));
        }

        public bool UploadCustoms(int shopId, params OrderCustom[] orderList)
        {
            if (shopId <= 0)
            {
                throw new ArgumentOutOfRangeException("shopId");
            }
            // An empty or null list returns false without contacting the handler, so false can
            // mean either that nothing was sent or that the handler refused. Because of params, a
            // call such as UploadCustoms(5) arrives here with an empty array.
            if (orderList == null || orderList.Length == 0)
            {
                return false;
            }
            var arg = new System.Collections.Specialized.NameValueCollection();
            arg["shopId"] = shopId.ToString();
            arg["orderList"] = ContractHelper.Serialize(orderList);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "UploadCustoms", this._member, arg, (byte)ContractHelper.TransFormat.Json));
        }


    }
}
