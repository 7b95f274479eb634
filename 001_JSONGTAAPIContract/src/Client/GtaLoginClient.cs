/*
 * Calls the remote GtaLogin.ashx handler. Most methods use the JSON ExecMethod inherited from
 * JsonClient. UpdateGroupId and UpdateSellerId instead send name/value pairs through
 * ContractHelper.ExecMethod, using the URL and member kept in this class's own fields. Both paths
 * end up at the same endpoint because the constructor builds it from the same base URL and name.
 */
using JSON.GTA.API.Contract.Entity;
using JSON.GTA.API.Contract.Interface;
using System.Collections.Generic;
using System.Collections.Specialized;
namespace JSON.GTA.API.Contract.Client
{
    public class GtaLoginClient : JsonClient, IGtaLogin
    {
        private readonly MemberInfo _member;

        private readonly string _serviceUrl;

        /// <summary>
        /// The base builds serviceUrl + "GtaLogin" + ".ashx", which is the same string stored in
        /// _serviceUrl here.
        /// </summary>
        public GtaLoginClient(string serviceUrl, MemberInfo member) : base(serviceUrl, "GtaLogin", member)
        {
            this._serviceUrl = serviceUrl + "GtaLogin.ashx";
            this._member = member;
        }

        public GtaShop GetShopById(int shopId)
        {
            return this.ExecMethod<GtaShop>("GetShopById", shopId);
        }

        public MemberInfo Login(GtaLoginReq loginReq)
        {
            return this.ExecMethod<MemberInfo>("Login", loginReq);
        }

        public MemberInfo LoginForThirdParty(GtaLoginForThirdPartyReq loginReq)
        {
            // An Unknown PartyKinds is rejected before any request is made.
            if (loginReq.PartyKinds == ThirdPartyKinds.Unknown)
            {
                throw new ErrorMsgException("未知的第三方账号");
            }
            // Null, empty or whitespace-only identities are rejected locally with an
            // ErrorMsgException.
            if (string.IsNullOrWhiteSpace(loginReq.Identity))
            {
                throw new ErrorMsgException("的第三方账号唯一ID不能为空");
            }
            // Only requests that pass both checks reach the server.
            return this.ExecMethod<MemberInfo>("LoginForThirdParty", loginReq);
        }

        public bool SetIsEnableShare(bool isEnable)
        {
            return this.ExecMethod<bool>("SetIsEnableShare", isEnable);
        }

        public GtaShop ShopBind(GtaShop shop)
        {
            return this.ExecMethod<GtaShop>("ShopBind", shop);
        }

		public bool ExistNickName(string nickName)
		{
			// A bare string is serialized as a JSON string literal and becomes the request body.
			return this.ExecMethod<bool>("ExistNickName", nickName);
		}

		public bool ExistNickNameByShopType(GtaExistNameInfo info)
		{
			return this.ExecMethod<bool>("ExistNickNameByShopType", info);

		}

		public GtaShop SmtChoiceShopBind(GtaShop shop)
		{
			return this.ExecMethod<GtaShop>("SmtChoiceShopBind", shop);

		}

		public bool UpdateTiktokShopCipher(GtaShop shop)
		{
			return this.ExecMethod<bool>("UpdateTiktokShopCipher", shop);
		}

        public bool UpdateParentShopId(GtaParentShopIdReq shopReq)
        {
            return this.ExecMethod<bool>("UpdateParentShopId", shopReq);
        }

		public bool UpdateShopSource(List<int> shopIds)
        {
            // The list is serialized as a JSON array, so for example ids 3 and 7 are sent as
            // [3,7].
            return this.ExecMethod<bool>("UpdateShopSource", shopIds);

        }

        public bool UpdateToken(GtaUpdateTokenReq updateTokenReq)
        {
            return ExecMethod<bool>("UpdateToken", updateTokenReq);
        }

        public List<GlobalConfigInfo> GetGlobalConfigs()
        {
            // A null request is still serialized by JsonConvert and signed like any other payload.
            return ExecMethod<List<GlobalConfigInfo>>("GetGlobalConfigs", null);
        }

        public bool UpdateGroupId(int shopId, int groupId)
        {
            // Both ids go as decimal text, and the final argument to ExecMethod is 2 instead of
            // the 1 used everywhere else in these clients.
            NameValueCollection parameters = new NameValueCollection()
            {
                { "shopId", shopId.ToString() },
                { "groupId", groupId.ToString() }
            };
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "UpdateGroupId", this._member, parameters, 2));
        }

        public bool UpdateSellerId(int shopId, long sellerId, string aliChannel, long channelSellerId)
        {
	        // aliChannel is added as given, so null is not replaced, while the two long ids are
	        // turned into decimal text.
	        NameValueCollection parameters = new NameValueCollection()
	        {
		        { "shopId", shopId.ToString() },
		        { "sellerId", sellerId.ToString() },
		        { "aliChannel", aliChannel },
		        { "channelSellerId", channelSellerId.ToString() }
	        };
	        return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "UpdateSellerId", this._member, parameters, 1));
        }
    }
}
