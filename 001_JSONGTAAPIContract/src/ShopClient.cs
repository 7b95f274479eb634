/*
 * Wraps remote shop operations behind IShop, with each method mapped one to one onto an operation
 * of the shop handler. Every method checks its arguments and copies them into a
 * NameValueCollection as strings, using enum names, raw strings or serialized objects. It then
 * passes the collection to ContractHelper.ExecMethod along with the handler URL, the operation
 * name and the member given at construction, and reads the JSON reply back with
 * ContractHelper.Deserialize. The payment-request region differs from the rest: it throws
 * ErrorMsgException on null input and passes 3 instead of 1 as the last ExecMethod argument. The
 * AddShop variants grow step by step, each one adding a field to the set sent by the one before
 * it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 店铺操作客户端
    /// </summary>
    public class ShopClient : IShop
    {
        /// <summary>
        /// The full address of the shop handler, built once in the constructor. Unlike in the
        /// product client, this field is private.
        /// </summary>
        private readonly String _serviceUrl;
        /// <summary>
        /// Passed unchanged to every ExecMethod call, so every request is made as the member
        /// supplied at construction.
        /// </summary>
        private readonly MemberInfo _member;

        /// <summary>
        /// 构造一个店铺操作客户端
        /// </summary>
        /// <param name="serviceUrl">API服务器地址</param>
        /// <param name="member">调用成员</param>
        public ShopClient(String serviceUrl, MemberInfo member)
        {
            // The handler name is joined to the base without a separator, so the base must end
            // with a slash. For example, "/api/" gives "/api/ShopHandle.ashx".
            _serviceUrl = serviceUrl + "ShopHandle.ashx";
            _member = member;
        }

        #region 建议申请付款
        /// <summary>
        /// A null payment throws ErrorMsgException rather than an argument exception. The reply is
        /// read as an int.
        /// </summary>
        public int DeleteRequestPayment(RequestPayment payment)
        {
            if (payment == null)
            {
                throw new ErrorMsgException("payment");
            }
            var param = new NameValueCollection();
            // The whole RequestPayment is serialized into a single "payment" parameter. The
            // insert, update and delete methods all send it the same way.
            param["payment"] = ContractHelper.Serialize(payment);
            var json = ContractHelper.ExecMethod(_serviceUrl, "DeleteRequestPayment", _member, param, 3);
            return ContractHelper.Deserialize<int>(json);
        }

        /// <summary>
        /// A null condition throws ErrorMsgException, and the condition is sent serialized whole.
        /// The reply is read as a plain List rather than a ListResult.
        /// </summary>
        public List<ProcessingRecord> FindAllProcessingRecordBy(ProRecordQueryCondition condition)
        {
            if (condition == null)
            {
                throw new ErrorMsgException("condition");
            }
            var param = new NameValueCollection();
            param["condition"] = ContractHelper.Serialize(condition);
            var json = ContractHelper.ExecMethod(_serviceUrl, "FindAllProcessingRecordBy", _member, param, 3);
            return ContractHelper.Deserialize<List<ProcessingRecord>>(json);
        }

        public int InsertRequestPayment(RequestPayment payment)
        {
            if (payment == null)
            {
                throw new ErrorMsgException("payment");
            }
            var param = new NameValueCollection();
            param["payment"] = ContractHelper.Serialize(payment);
            var json = ContractHelper.ExecMethod(_serviceUrl, "InsertRequestPayment", _member, param, 3);
            return ContractHelper.Deserialize<int>(json);
        }

        /// <summary>
        /// Sends an empty collection, so the client passes no filter. Which records come back is
        /// decided by the server.
        /// </summary>
        public List<RequestPayment> QueryRequestPayment()
        {
            var param = new NameValueCollection();
            var json = ContractHelper.ExecMethod(_serviceUrl, "QueryRequestPayment", _member, param, 3);
            return ContractHelper.Deserialize<List<RequestPayment>>(json);
        }

        /// <summary>
        /// seqId is not checked, so zero and negative values are sent as they are.
        /// </summary>
        public RequestPayment QueryRequestPaymentBySeqId(int seqId)
        {
            var param = new NameValueCollection();
            param["seqId"] = seqId.ToString();
            var json = ContractHelper.ExecMethod(_serviceUrl, "QueryRequestPaymentBySeqId", _member, param, 3);
            return ContractHelper.Deserialize<RequestPayment>(json);
        }

        /// <summary>
        /// Has the same null check and the same "payment" key as InsertRequestPayment. Only the
        /// operation name differs.
        /// </summary>
        public int UpdateRequestPayment(RequestPayment payment)
        {
            if (payment == null)
            {
                throw new ErrorMsgException("payment");
            }
            var param = new NameValueCollection();
            param["payment"] = ContractHelper.Serialize(payment);
            var json = ContractHelper.ExecMethod(_serviceUrl, "UpdateRequestPayment", _member, param, 3);
            return ContractHelper.Deserialize<int>(json);
        }
        #endregion


        /// <summary>
        /// 添加一个平台店铺
        /// </summary>
        /// <param name="type">Shop类型</param>
        /// <param name="identity">Shop标识符</param>
        /// <param name="nickname">Shop昵称</param>
        /// <param name="refreshToken">刷新令牌</param>
        /// <returns>创建的Shop</returns>
        public ShopInfo AddShop(ShopType type, String identity, String nickname, String refreshToken)
        {
            // ShopType.None is rejected, and identity and nickname must contain a non-whitespace
            // character. refreshToken is not checked, so null or empty values are sent as given.
            if (type == ShopType.None)
                throw new ArgumentOutOfRangeException("type");
            if (String.IsNullOrWhiteSpace(identity))
                throw new ArgumentNullException("identity");
            if (String.IsNullOrWhiteSpace(nickname))
                throw new ArgumentNullException("nickname");
            var param = new NameValueCollection();
            // For a defined enum value, ToString sends the member name rather than its number, so
            // the server has to parse the name.
            param["type"] = type.ToString();
            param["identity"] = identity;
            param["nickname"] = nickname;
            param["refreshToken"] = refreshToken;
            var json = ContractHelper.ExecMethod(_serviceUrl, "AddShop", _member, param, 1);
            return ContractHelper.Deserialize<ShopInfo>(json);
        }

         /// <summary>
        /// 添加一个平台店铺
        /// </summary>
        /// <param name="type">Shop类型</param>
        /// <param name="identity">Shop标识符</param>
        /// <param name="nickname">Shop昵称</param>
        /// <param name="refreshToken">刷新令牌</param>
        /// <returns>创建的Shop</returns>
        public ShopInfo AddShop2(ShopType type, String identity, String nickname, String refreshToken,string currency)
        {
            // Runs the same checks as AddShop. The extra currency argument is not checked.
            if (type == ShopType.None)
                throw new ArgumentOutOfRangeException("type");
            if (String.IsNullOrWhiteSpace(identity))
                throw new ArgumentNullException("identity");
            if (String.IsNullOrWhiteSpace(nickname))
                throw new ArgumentNullException("nickname");
            var param = new NameValueCollection();
            param["type"] = type.ToString();
            param["identity"] = identity;
            param["nickname"] = nickname;
            param["refreshToken"] = refreshToken;
            param["currency"] = currency;
            // Posts to the "AddShop" operation name, sending currency as one more field than
            // AddShop itself sends.
            var json = ContractHelper.ExecMethod(_serviceUrl, "AddShop", _member, param, 1);
            return ContractHelper.Deserialize<ShopInfo>(json);
        }


        /// <summary>
        /// Extends AddShop2's fields with shopSite, which is sent as its enum member name, and
        /// posts to its own "AddShop3" operation.
        /// </summary>
        public ShopInfo AddShop3(ShopType type, String identity, String nickname, String refreshToken, string currency,ShopSite shopSite)
        {
            if (type == ShopType.None)
                throw new ArgumentOutOfRangeException("type");
            if (String.IsNullOrWhiteSpace(identity))
                throw new ArgumentNullException("identity");
            if (String.IsNullOrWhiteSpace(nickname))
                throw new ArgumentNullException("nickname");
            var param = new NameValueCollection();
            param["type"] = type.ToString();
            param["identity"] = identity;
            param["nickname"] = nickname;
            param["refreshToken"] = refreshToken;
            param["currency"] = currency;
            param["shopSite"] = shopSite.ToString();
            var json = ContractHelper.ExecMethod(_serviceUrl, "AddShop3", _member, param, 1);
            return ContractHelper.Deserialize<ShopInfo>(json);
        }

        /// <summary>
        /// Adds storeType, also sent as an enum name, to AddShop3's fields. Only type, identity and
        /// nickname are checked.
        /// </summary>
        public ShopInfo AddShop4(ShopType type, String identity, String nickname, String refreshToken, string currency, ShopSite shopSite,StoreType storeType)
        {
            if (type == ShopType.None)
                throw new ArgumentOutOfRangeException("type");
            if (String.IsNullOrWhiteSpace(identity))
                throw new ArgumentNullException("identity");
            if (String.IsNullOrWhiteSpace(nickname))
                throw new ArgumentNullException("nickname");
            var param = new NameValueCollection();
            param["type"] = type.ToString();
            param["identity"] = identity;
            param["nickname"] = nickname;
            param["refreshToken"] = refreshToken;
            param["currency"] = currency;
            param["shopSite"] = shopSite.ToString();
            param["storeType"] = storeType.ToString();
            var json = ContractHelper.ExecMethod(_serviceUrl, "AddShop4", _member, param, 1);
            return ContractHelper.Deserialize<ShopInfo>(json);
        }
        /// <summary>
        /// Adds parentId to AddShop4's fields. parentId is sent as given, without any check.
        /// </summary>
        public ShopInfo AddShop5(ShopType type, String identity, String nickname, String refreshToken, string currency, ShopSite shopSite, StoreType storeType,string parentId)
        {
            if (type == ShopType.None)
                throw new ArgumentOutOfRangeException("type");
            if (String.IsNullOrWhiteSpace(identity))
                throw new ArgumentNullException("identity");
            if (String.IsNullOrWhiteSpace(nickname))
                throw new ArgumentNullException("nickname");
            var param = new NameValueCollection();
            param["type"] = type.ToString();
            param["identity"] = identity;
            param["nickname"] = nickname;
            param["refreshToken"] = refreshToken;
            param["currency"] = currency;
            param["shopSite"] = shopSite.ToString();
            param["storeType"] = storeType.ToString();
            param["parentId"] = parentId;
            var json = ContractHelper.ExecMethod(_serviceUrl, "AddShop5", _member, param, 1);
            return ContractHelper.Deserialize<ShopInfo>(json);
        }

        /// <summary>
        /// 添加一个Wish店铺
        /// </summary>
        /// <param name="type">Shop类型</param>
        /// <param name="identity">Shop标识符</param>
        /// <param name="nickname">Shop昵称</param>
        /// <param name="refreshToken">刷新令牌</param>
        /// <returns>创建的ShopId（sysShop表中的主键）</returns>
        public int AddWishShop(ShopType type, String identity, String nickname, String refreshToken, string currency)
        {
            // Runs the same checks and sends the same fields as AddShop2. The difference is that
            // the reply is read as an int, the new shop's key per the summary, instead of a
            // ShopInfo.
            if (type == ShopType.None)
                throw new ArgumentOutOfRangeException("type");
            if (String.IsNullOrWhiteSpace(identity))
                throw new ArgumentNullException("identity");
            if (String.IsNullOrWhiteSpace(nickname))
                throw new ArgumentNullException("nickname");
            var param = new NameValueCollection();
            param["type"] = type.ToString();
            param["identity"] = identity;
            param["nickname"] = nickname;
            param["refreshToken"] = refreshToken;
            param["currency"] = currency;
            var json = ContractHelper.ExecMethod(_serviceUrl, "AddWishShop", _member, param, 1);
            return ContractHelper.Deserialize<int>(json);
        }

        /// <summary>
        /// 修改店铺昵称
        /// </summary>
        /// <param name="shopId">店铺Id</param>
        /// <param name="nickname">新昵称</param>
        /// <returns>成功或失败</returns>
        public bool UpdateNickname(Int32 shopId, String nickname)
        {
            if (shopId <= 0)
                throw new ArgumentOutOfRangeException("shopId");
            // A nickname that is null, empty or only whitespace is rejected, so a shop cannot be
            // renamed to blank through this method.
            if (String.IsNullOrWhiteSpace(nickname))
                throw new ArgumentNullException("nickname");
            var param = new NameValueCollection();
            param["shopId"] = shopId.ToString();
            param["nickname"] = nickname;
            var json = ContractHelper.ExecMethod(_serviceUrl, "UpdateNickname", _member, param, 1);
            return ContractHelper.Deserialize<bool>(json);
        }

        /// <summary>
        /// Has the same checks as UpdateNickname. MoreInfo is sent unchecked under the key
        /// "MoreInfo", with that exact casing.
        /// </summary>
        public bool UpdateNickname2(Int32 shopId, String nickname, string MoreInfo)
        {
            if (shopId <= 0)
                throw new ArgumentOutOfRangeException("shopId");
            if (String.IsNullOrWhiteSpace(nickname))
                throw new ArgumentNullException("nickname");
            var param = new NameValueCollection();
            param["shopId"] = shopId.ToString();
            param["nickname"] = nickname;
            param["MoreInfo"] = MoreInfo;
            var json = ContractHelper.ExecMethod(_serviceUrl, "UpdateNickname2", _member, param, 1);
            return ContractHelper.Deserialize<bool>(json);
        }

        public ListResult<OrderRequestRecord> QueryRequestRecords(int pageIndex, int pageSize, int seqId)
        {
            // seqId and pageSize must be positive, while pageIndex may be zero. For example, (0,
            // 20, 5) passes, but (-1, 20, 5) or (0, 0, 5) throws.
            if (seqId <= 0)
                throw new ArgumentOutOfRangeException("seqId");
            if (pageIndex < 0)
                throw new ArgumentOutOfRangeException("pageIndex");
            if (pageSize <= 0)
                throw new ArgumentOutOfRangeException("pageSize");

            var param = new NameValueCollection();
            param["pageIndex"] = pageIndex.ToString();
            param["pageSize"] = pageSize.ToString();
            param["seqId"] = seqId.ToString();
            var json = ContractHelper.ExecMethod(_serviceUrl, "QueryRequestRecords", _member, param, 1);
            return ContractHelper.Deserialize<ListResult<OrderRequestRecord>>(json);

        }

        /// <summary>
        /// 初次进入页面时判断权限
        /// </summary>
        /// <param name="identity"></param>
        /// <returns></returns>
        public bool GetPurchase(string identity)
        {
            // Only identity is sent. The reply is read as a bool that gives the permission answer
            // for that identity.
            if (string.IsNullOrWhiteSpace(identity))
                throw new ArgumentNullException("identity");
            var param = new NameValueCollection();
            param["identity"] = identity;
            var json = ContractHelper.ExecMethod(_serviceUrl, "GetPurchase", _member, param, 1);
            return ContractHelper.Deserialize<bool>(json);

        }
        /// <summary>
        /// 重置对应店铺的币种
        /// </summary>
        /// <param name="currency"></param>
        /// <param name="identity"></param>
        /// <returns></returns>
        public bool UpdateCurrency(string currency, string identity)
        {
            if (string.IsNullOrWhiteSpace(identity))
                throw new ArgumentNullException("identity");
            if (string.IsNullOrWhiteSpace(currency))
                throw new ArgumentNullException("currency");
            var param = new NameValueCollection();
            // The currency code is upper-cased before sending, so "usd" and "USD" reach the server
            // the same way.
            param["currency"] = currency.ToUpper();
            param["identity"] = identity;
            var json = ContractHelper.ExecMethod(_serviceUrl, "UpdateCurrency", _member, param, 1);
            return ContractHelper.Deserialize<bool>(json);

        }

        /// <summary>
        /// 删除Shop
        /// </summary>
        /// <param name="shopid"></param>
        /// <param name="shopType"></param>
        /// <returns></returns>
        public bool DeleteShop(Int32 shopid, ShopType shopType)
        {
            // A non-positive shop id or ShopType.None throws ArgumentNullException here, not
            // ArgumentOutOfRangeException.
            if (shopid <= 0)
                throw new ArgumentNullException("shopid");
            if (shopType == ShopType.None)
                throw new ArgumentNullException("ShopType");
            var param = new NameValueCollection();
            param["shopid"] = shopid.ToString();
            param["shopType"] = shopType.ToString();
            var json = ContractHelper.ExecMethod(_serviceUrl, "DeleteShop", _member, param, 1);
            return ContractHelper.Deserialize<bool>(json);
        }

        /// <summary>
        /// 删除Shop
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="shopIdentity"></param>
        /// <param name="ip"></param>
        /// <param name="hostName"></param>
        /// <returns></returns>
        public bool DeleteShopRecord(Int32 shopId, String shopIdentity,String ip, String hostName)
        {
            // Only shopId is checked. shopIdentity, ip and hostName are passed through as given,
            // even when null.
            if (shopId <= 0)
                throw new ArgumentNullException("shopid");
            var param = new NameValueCollection();
            param["shopId"] = shopId.ToString();
            param["shopIdentity"] = shopIdentity;
            param["hostName"] = hostName;
            param["ip"] = ip;
            var json = ContractHelper.ExecMethod(_serviceUrl, "DeleteShopRecord", _member, param, 1);
            return ContractHelper.Deserialize<bool>(json);
        }


        /// <summary>
        /// 修改父id
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="ShopId"></param>
        /// <returns></returns>
        public bool UpdateShopParentId(string parentId,int ShopId)
        {
            // Only ShopId is checked. Note that the keys sent are "ShopId" and "parentId", with
            // this exact casing.
            if (ShopId <= 0)
                throw new ArgumentNullException("ShopId");
            var param = new NameValueCollection();
            param["ShopId"] = ShopId.ToString();
            param["parentId"] = parentId.ToString();
            var json = ContractHelper.ExecMethod(_serviceUrl, "UpdateShopParentId", _member, param, 1);
            return ContractHelper.Deserialize<bool>(json);
        }
    }
}
