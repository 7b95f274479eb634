/*
 * Client proxy for shop calls against the shop handler. Each method validates its input, fills a
 * NameValueCollection (or passes null when there is nothing to send), runs one
 * ContractHelper.ExecMethod call with the stored MemberInfo and deserializes the Json reply.
 */
namespace JSON.GTA.API.Contract
{
    using System;
    using System.Reflection;
    using JSON.GTA.API.Contract;

    public class MsShopClient : IMsShop
    {
        protected readonly MemberInfo _member;
        protected readonly string _serviceUrl;


        /// <summary>
        /// The handler name "MsShopHandle.ashx" is appended directly to serviceUrl, so the base
        /// must already end with its separator.
        /// </summary>
        public MsShopClient(string serviceUrl, MemberInfo member)
        {
            this._member = member;
            this._serviceUrl = serviceUrl + "MsShopHandle.ashx";
        }
        public bool AddShop(MsShop shop)
        {
            if (shop == null) throw new ArgumentNullException("shop");
            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["shop"] = ContractHelper.Serialize(shop);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "AddShop", this._member, parameters, (byte)ContractHelper.TransFormat.Json));
        }
        /// <summary>
        /// 查询指定客户的所有店铺
        /// </summary>
        /// <returns>店铺</returns>
        public MsShop[] QueryShops()
        {
            // Sends null as the parameter collection, so which shops are returned depends only on
            // what ContractHelper.ExecMethod sends for the member.
            return ContractHelper.Deserialize<MsShop[]>(ContractHelper.ExecMethod(this._serviceUrl, "QueryShops", this._member, null, (byte)ContractHelper.TransFormat.Json));
        }

        /// <summary>
        /// A shopId of zero or below throws ArgumentOutOfRangeException, and a blank or whitespace
        /// nickname throws ArgumentNullException. Both values go as plain text, not serialized.
        /// </summary>
        public bool UpdateNickname(int shopId, string nickName)
        {
            if (shopId <= 0)
            {
                throw new ArgumentOutOfRangeException("shopId");
            }
            if (string.IsNullOrWhiteSpace(nickName))
            {
                throw new ArgumentNullException("nickName");
            }
            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["shopId"] = shopId.ToString();
            parameters["nickName"] = nickName;

            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "UpdateNickname", this._member, parameters, (byte)ContractHelper.TransFormat.Json));
        }
        /// <summary>
        /// The identity is sent raw. The remote method name keeps the exact spelling "isShopExsit",
        /// which has to match the handler.
        /// </summary>
        public bool isShopExsit(string SIdentity)
        {
            if (string.IsNullOrWhiteSpace(SIdentity))
            {
                throw new ArgumentNullException("SIdentity");
            }
            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["SIdentity"] = SIdentity;
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "isShopExsit", this._member, parameters, (byte)ContractHelper.TransFormat.Json));
        }
    }
}
