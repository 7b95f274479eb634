/*
 * Calls the remote ErpLogin.ashx handler through the JsonClient base. Each method hands its
 * request object and a method name to the inherited ExecMethod and returns the deserialized JSON
 * reply.
 */
using JSON.GTA.API.Contract.Entity;
using JSON.GTA.API.Contract.Interface;
namespace JSON.GTA.API.Contract.Client
{
    public class ErpLoginClient : JsonClient, IErpLogin
    {
        /// <summary>
        /// The base class validates the URL, the service name and the member, and builds the
        /// endpoint from the base URL plus "ErpLogin".
        /// </summary>
        public ErpLoginClient(string serviceUrl, MemberInfo member) : base(serviceUrl, "ErpLogin", member)
        {
        }

        public ErpShop GetShop(ErpShopReq shopReq)
        {
            return this.ExecMethod<ErpShop>("GetShop", shopReq);
        }

        public ErpLoginRes Login(ErpLoginReq loginReq)
        {
            return this.ExecMethod<ErpLoginRes>("Login", loginReq);
        }

        public bool SetNickname(ErpShopNicknameReq nicknameReq)
        {
            return this.ExecMethod<bool>("SetNickname", nicknameReq);
        }

        public bool SetToken(ErpShopTokenReq tokenReq)
        {
            return this.ExecMethod<bool>("SetToken", tokenReq);
        }

        public ErpShop ShopBind(ErpShop shop)
        {
            return this.ExecMethod<ErpShop>("ShopBind", shop);
        }

        public bool ShopUnbind(ErpShopReq shopReq)
        {
            return this.ExecMethod<bool>("ShopUnbind", shopReq);
        }
    }
}
