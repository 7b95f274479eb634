/*
 * Client-side proxy for account, login, registration, phone verification, shop and shop-token
 * operations, all sent to one remote handler. Each public method first checks its arguments and
 * throws ErrorMsgException before any request is made. It then packs the arguments as strings into
 * a NameValueCollection. It passes that collection, an operation name and the member given at
 * construction to ContractHelper.ExecMethod. The returned text is deserialized into the method's
 * return type, except in GetUserNameByUserId, which returns it raw. The only state is the two
 * readonly fields set in the constructor, so calls need no particular order and can be repeated on
 * one instance.
 */
using System;
using System.Collections.Specialized;
using Newtonsoft;
using Newtonsoft.Json;
using JSON.GTA.API.Contract.Entity;

namespace JSON.GTA.API.Contract
{
    public class LoginClient : ILogin
    {
        /// <summary>
        /// Set once in the constructor and passed unchanged as the third argument of every
        /// ExecMethod call, so all requests from one instance carry the same member.
        /// </summary>
        private readonly MemberInfo _member;
        /// <summary>
        /// Holds the complete handler address, not the base URL, so every method posts to the same
        /// endpoint and only the operation name string tells the calls apart.
        /// </summary>
        private readonly string _serviceUrl;

        public LoginClient(string serviceUrl, MemberInfo member)
        {
            // Plain concatenation adds no separator, so the base must end with a slash:
            // "host/api/" gives "host/api/DoWork.ashx", while "host/api" would give
            // "host/apiDoWork.ashx". A null base yields just "DoWork.ashx".
            this._serviceUrl = serviceUrl + "DoWork.ashx";
            this._member = member;
        }

        /// <summary>
        /// Only account and password are checked, account first, so when both are blank the account
        /// error is thrown. Version is forwarded as given, even if null or blank.
        /// </summary>
        public MemberInfo Login(string account, string password, string version)
        {
            if (string.IsNullOrWhiteSpace(account))
                throw new ErrorMsgException("登录账号不能为空");
            if (string.IsNullOrWhiteSpace(password))
                throw new ErrorMsgException("登录密码不能为空");

            var dic = new NameValueCollection();

            dic["account"] = account;
            dic["password"] = password;
            dic["version"] = version;

            // The last argument is 3 for Login, Login1, Login2, LoginForThirdParty,
            // LoginForThirdParty1, MiLogin, QueryShop, GetUserNameByUserId and ErpLogin, and 1 for
            // every other operation in this class; keep that value when adding a similar call.
            var result = ContractHelper.ExecMethod(this._serviceUrl, "Login", this._member, dic, 3);

            return ContractHelper.Deserialize<MemberInfo>(result);
        }

        /// <summary>
        /// Same checks as Login, with systemVersion and netVersion added as extra keys, also
        /// unchecked. The keys are named, so the order in which they are added does not change what
        /// is sent.
        /// </summary>
        public MemberInfo Login1(string account, string password, string version, string systemVersion, string netVersion)
        {
            if (string.IsNullOrWhiteSpace(account))
                throw new ErrorMsgException("登录账号不能为空");
            if (string.IsNullOrWhiteSpace(password))
                throw new ErrorMsgException("登录密码不能为空");

            var dic = new NameValueCollection();

            dic["account"] = account;
            dic["password"] = password;
            dic["systemVersion"] = systemVersion;
            dic["netVersion"] = netVersion;
            dic["version"] = version;

            var result = ContractHelper.ExecMethod(this._serviceUrl, "Login1", this._member, dic, 3);

            return ContractHelper.Deserialize<MemberInfo>(result);
        }

        /// <summary>
        /// The null check must come first, because the following checks read properties of
        /// loginInfo and would otherwise throw NullReferenceException instead of ErrorMsgException.
        /// </summary>
        public MemberInfo Login2(LoginInfo loginInfo)
        {
            if (loginInfo == null)
                throw new ErrorMsgException("登陆信息不能为空");

            if (string.IsNullOrWhiteSpace(loginInfo.Account))
                throw new ErrorMsgException("登录账号不能为空");
            if (string.IsNullOrWhiteSpace(loginInfo.Password))
                throw new ErrorMsgException("登录密码不能为空");

            var dic = new NameValueCollection();

            // Unlike the other login calls, the whole object travels as one serialized value under
            // the single key "loginInfo". Only Account and Password were checked; every other
            // property is sent as it is.
            dic["loginInfo"] = ContractHelper.Serialize(loginInfo);
            var result = ContractHelper.ExecMethod(this._serviceUrl, "Login2", this._member, dic, 3);

            return ContractHelper.Deserialize<MemberInfo>(result);
        }

        /// <summary>
        /// Unknown is rejected before the identity check. The kind is sent by its enum member name
        /// through ToString, not by its number.
        /// </summary>
        public MemberInfo LoginForThirdParty(ThirdPartyKinds kind, string identity, string version)
        {
            if (kind == ThirdPartyKinds.Unknown)
                throw new ErrorMsgException("未知的第三方账号");
            if (string.IsNullOrWhiteSpace(identity))
                throw new ErrorMsgException("的第三方账号唯一ID不能为空");

            var dic = new NameValueCollection();

            // The name is sent, so renaming a ThirdPartyKinds member changes the text the handler
            // receives.
            dic["kind"] = kind.ToString();
            dic["identity"] = identity;
            dic["version"] = version;

            var result = ContractHelper.ExecMethod(this._serviceUrl, "LoginForThirdParty", this._member, dic, 3);

            return ContractHelper.Deserialize<MemberInfo>(result);
        }

        /// <summary>
        /// Third-party login with systemVersion and netVersion added. The checks match
        /// LoginForThirdParty and the kind is again sent by name.
        /// </summary>
        public MemberInfo LoginForThirdParty1(ThirdPartyKinds kind, string identity, string version, string systemVersion, string netVersion)
        {
            if (kind == ThirdPartyKinds.Unknown)
                throw new ErrorMsgException("未知的第三方账号");
            if (string.IsNullOrWhiteSpace(identity))
                throw new ErrorMsgException("的第三方账号唯一ID不能为空");

            var dic = new NameValueCollection();

            dic["kind"] = kind.ToString();
            dic["identity"] = identity;
            dic["systemVersion"] = systemVersion;
            dic["netVersion"] = netVersion;
            dic["version"] = version;

            var result = ContractHelper.ExecMethod(this._serviceUrl, "LoginForThirdParty1", this._member, dic, 3);

            return ContractHelper.Deserialize<MemberInfo>(result);
        }

        /// <summary>
        /// All four of account, password, phone and checkCode must be non-blank, checked in that
        /// order, and the first failure is thrown. Version is not checked.
        /// </summary>
        public MemberInfo Register(string account, string password, string phone, string checkCode, string version)
        {
            if (string.IsNullOrWhiteSpace(account))
                throw new ErrorMsgException("登录账号不能为空");
            if (string.IsNullOrWhiteSpace(password))
                throw new ErrorMsgException("登录密码不能为空");
            if (string.IsNullOrWhiteSpace(phone))
                throw new ErrorMsgException("手机号码不能为空");
            if (string.IsNullOrWhiteSpace(checkCode))
                throw new ErrorMsgException("手机验证码不能为空");

            var dic = new NameValueCollection();

            dic["account"] = account;
            dic["password"] = password;
            dic["phone"] = phone;
            dic["checkCode"] = checkCode;
            dic["version"] = version;

            var result = ContractHelper.ExecMethod(this._serviceUrl, "Register", this._member, dic, 1);

            return ContractHelper.Deserialize<MemberInfo>(result);
        }

        /// <summary>
        /// The kind is checked before the phone, so an Unknown kind with a blank phone reports the
        /// kind error.
        /// </summary>
        public bool SendCheckCode(string phone, VerifyKind kind)
        {
            if (kind == VerifyKind.Unknown)
                throw new ErrorMsgException("未知的信息类型");
            if (string.IsNullOrWhiteSpace(phone))
                throw new ErrorMsgException("手机号码不能为空");

            var dic = new NameValueCollection();

            dic["phone"] = phone;
            // Here the kind is sent as its numeric byte value: a member whose value is 2 is sent
            // as "2". VerifyCode sends the member name instead, so the two calls encode the same
            // enum differently.
            dic["kind"] = ((byte)kind).ToString();

            var result = ContractHelper.ExecMethod(this._serviceUrl, "SendCheckCode", this._member, dic, 1);

            // The reply is read as a bool rather than a MemberInfo, so success is reported only
            // through the returned flag or an exception.
            return ContractHelper.Deserialize<bool>(result);
        }

        /// <summary>
        /// Sends a third-party identity together with account credentials in one request. The
        /// checks run in the order kind, identity, account, password, and only the first failure is
        /// reported.
        /// </summary>
        public MemberInfo LoginAndBind(ThirdPartyKinds kind, string identity, string account, string password, string version)
        {
            if (kind == ThirdPartyKinds.Unknown) throw new ErrorMsgException("未知的第三方账号");
            if (string.IsNullOrWhiteSpace(identity))
                throw new ErrorMsgException("第三方账号唯一ID不能为空");
            if (string.IsNullOrWhiteSpace(account))
                throw new ErrorMsgException("登录账号不能为空");
            if (string.IsNullOrWhiteSpace(password))
                throw new ErrorMsgException("登录密码不能为空");

            var dic = new NameValueCollection();

            dic["kind"] = kind.ToString();
            dic["identity"] = identity;
            dic["account"] = account;
            dic["password"] = password;
            dic["version"] = version;

            var result = ContractHelper.ExecMethod(this._serviceUrl, "LoginAndBind", this._member, dic, 1);

            return ContractHelper.Deserialize<MemberInfo>(result);
        }

        /// <summary>
        /// Same as LoginAndBind with systemVersion and netVersion added; neither extra value is
        /// checked.
        /// </summary>
        public MemberInfo LoginAndBind1(ThirdPartyKinds kind, string identity, string account, string password, string version, string systemVersion, string netVersion)
        {
            if (kind == ThirdPartyKinds.Unknown) throw new ErrorMsgException("未知的第三方账号");
            if (string.IsNullOrWhiteSpace(identity))
                throw new ErrorMsgException("第三方账号唯一ID不能为空");
            if (string.IsNullOrWhiteSpace(account))
                throw new ErrorMsgException("登录账号不能为空");
            if (string.IsNullOrWhiteSpace(password))
                throw new ErrorMsgException("登录密码不能为空");

            var dic = new NameValueCollection();

            dic["kind"] = kind.ToString();
            dic["identity"] = identity;
            dic["account"] = account;
            dic["password"] = password;
            dic["systemVersion"] = systemVersion;
            dic["netVersion"] = netVersion;
            dic["version"] = version;

            var result = ContractHelper.ExecMethod(this._serviceUrl, "LoginAndBind1", this._member, dic, 1);

            return ContractHelper.Deserialize<MemberInfo>(result);
        }

        /// <summary>
        /// Six values are checked: kind, identity, account, password, phone and checkCode, in that
        /// order. Version is forwarded unchecked.
        /// </summary>
        public MemberInfo RegisterAndBind(ThirdPartyKinds kind, string identity, string account, string password, string phone, string checkCode, string version)
        {
            if (kind == ThirdPartyKinds.Unknown) throw new ErrorMsgException("未知的第三方账号");
            if (string.IsNullOrWhiteSpace(identity))
                throw new ErrorMsgException("第三方账号唯一ID不能为空");
            if (string.IsNullOrWhiteSpace(account))
                throw new ErrorMsgException("登录账号不能为空");
            if (string.IsNullOrWhiteSpace(password))
                throw new ErrorMsgException("登录密码不能为空");
            if (string.IsNullOrWhiteSpace(phone))
                throw new ErrorMsgException("手机号码不能为空");
            if (string.IsNullOrWhiteSpace(checkCode))
                throw new ErrorMsgException("手机验证码不能为空");

            var dic = new NameValueCollection();

            dic["kind"] = kind.ToString();
            dic["identity"] = identity;
            dic["account"] = account;
            dic["password"] = password;
            dic["phone"] = phone;
            dic["checkCode"] = checkCode;
            dic["version"] = version;

            var result = ContractHelper.ExecMethod(this._serviceUrl, "RegisterAndBind", this._member, dic, 1);

            return ContractHelper.Deserialize<MemberInfo>(result);
        }

        /// <summary>
        /// Takes no version parameter. All four strings must be non-blank, and the result is
        /// deserialized as a bool.
        /// </summary>
        public bool ResetPassword(string account, string phone, string checkCode, string newPassword)
        {
            if (string.IsNullOrWhiteSpace(account))
                throw new ErrorMsgException("登录账号不能为空");
            if (string.IsNullOrWhiteSpace(phone))
                throw new ErrorMsgException("手机号码不能为空");
            if (string.IsNullOrWhiteSpace(checkCode))
                throw new ErrorMsgException("手机验证码不能为空");
            if (string.IsNullOrWhiteSpace(newPassword))
                throw new ErrorMsgException("新密码不能为空");

            var dic = new NameValueCollection();

            dic["account"] = account;
            dic["phone"] = phone;
            dic["checkCode"] = checkCode;
            dic["newPassword"] = newPassword;

            var result = ContractHelper.ExecMethod(this._serviceUrl, "ResetPassword", this._member, dic, 1);

            return ContractHelper.Deserialize<bool>(result);
        }

        /// <summary>
        /// Unlike Login, this returns AccountInfo and also requires a non-blank loginIp. referrerId
        /// is not range-checked: 0 is sent as "0" and -1 as "-1".
        /// </summary>
        public AccountInfo MiLogin(string account, string password, string loginIp, int referrerId)
        {
            if (string.IsNullOrWhiteSpace(account))
                throw new ErrorMsgException("登录账号不能为空");
            if (string.IsNullOrWhiteSpace(password))
                throw new ErrorMsgException("登录密码不能为空");
            if (string.IsNullOrWhiteSpace(loginIp))
                throw new ErrorMsgException("系统错误");

            var dic = new NameValueCollection();

            dic["account"] = account;
            dic["password"] = password;
            dic["loginIp"] = loginIp;
            dic["referrerId"] = referrerId.ToString();

            var result = ContractHelper.ExecMethod(this._serviceUrl, "MiLogin", this._member, dic, 3);

            return ContractHelper.Deserialize<AccountInfo>(result);
        }

        /// <summary>
        /// Combines Register's four required fields with MiLogin's loginIp and referrerId. Five
        /// string checks run before any request, and referrerId is sent as decimal text unchecked.
        /// </summary>
        public AccountInfo MiRegister(string account, string password, string phone, string checkCode, string loginIp, int referrerId)
        {
            if (string.IsNullOrWhiteSpace(account))
                throw new ErrorMsgException("登录账号不能为空");
            if (string.IsNullOrWhiteSpace(password))
                throw new ErrorMsgException("登录密码不能为空");
            if (string.IsNullOrWhiteSpace(phone))
                throw new ErrorMsgException("手机号码不能为空");
            if (string.IsNullOrWhiteSpace(checkCode))
                throw new ErrorMsgException("手机验证码不能为空");
            if (string.IsNullOrWhiteSpace(loginIp))
                throw new ErrorMsgException("系统错误");

            var dic = new NameValueCollection();

            dic["account"] = account;
            dic["password"] = password;
            dic["phone"] = phone;
            dic["checkCode"] = checkCode;
            dic["loginIp"] = loginIp;
            dic["referrerId"] = referrerId.ToString();

            var result = ContractHelper.ExecMethod(this._serviceUrl, "MiRegister", this._member, dic, 1);

            return ContractHelper.Deserialize<AccountInfo>(result);
        }

        /// <summary>
        /// Guid.Empty is rejected. Any other value is sent through Guid.ToString(), which gives the
        /// 36-character hyphenated lowercase form.
        /// </summary>
        public ShopInfo QueryShop(Guid guid)
        {
            if (guid == Guid.Empty)
                throw new ErrorMsgException("Guid不能为空");

            var dic = new NameValueCollection();

            dic["guid"] = guid.ToString();

            var result = ContractHelper.ExecMethod(this._serviceUrl, "QueryShop", this._member, dic, 3);

            return ContractHelper.Deserialize<ShopInfo>(result);
        }

        /// <summary>
        /// userId must be positive, so 0 and negative ids throw. This is the only method that
        /// returns the handler's reply text directly without calling Deserialize.
        /// </summary>
        public string GetUserNameByUserId(int userId)
        {
            if (userId <= 0) throw new ErrorMsgException("参数错误");

            var dic = new NameValueCollection();
            dic["userId"] = userId.ToString();
            var result = ContractHelper.ExecMethod(this._serviceUrl, "GetUserNameByUserId", this._member, dic, 3);
            return result;
        }

        /// <summary>
        /// Only account and password are checked here. loginIp is forwarded even when null or
        /// blank, unlike in MiLogin.
        /// </summary>
        public ErpMemberInfo ErpLogin(string account, string password, string loginIp)
        {
            if (string.IsNullOrWhiteSpace(account)) throw new ErrorMsgException("登录账号不能为空");
            if (string.IsNullOrWhiteSpace(password)) throw new ErrorMsgException("登录密码不能为空");

            var dic = new NameValueCollection();
            dic["account"] = account;
            dic["password"] = password;
            dic["loginIp"] = loginIp;
            var result = ContractHelper.ExecMethod(this._serviceUrl, "ErpLogin", this._member, dic, 3);
            var data = ContractHelper.Deserialize<ErpMemberInfo>(result);
            return data;
        }

        /// <summary>
        /// shopId is checked before memberId, and both must be greater than 0. The token comes back
        /// deserialized as OnlineShopToken.
        /// </summary>
        public OnlineShopToken SeleAccessToken(int shopId, int memberId)
        {
            if (shopId <= 0)
                throw new ErrorMsgException("修改店铺id 异常");
            if (memberId <= 0) throw new ErrorMsgException("参数错误");

            var dic = new NameValueCollection();

            dic["shopId"] = shopId.ToString();
            dic["memberId"] = memberId.ToString();
            var result = ContractHelper.ExecMethod(this._serviceUrl, "SeleAccessToken", this._member, dic, 1);
            var data = ContractHelper.Deserialize<OnlineShopToken>(result);
            return data;
        }

        /// <summary>
        /// Both token strings must be non-blank and shopId positive, checked in that order. The
        /// result is a bool.
        /// </summary>
        public bool UpdateToken(string accessToken, string refreshToken, int shopId)
        {
            if (string.IsNullOrWhiteSpace(accessToken))
                throw new ErrorMsgException("AccessToken 异常");
            if (string.IsNullOrWhiteSpace(refreshToken))
                throw new ErrorMsgException("RefreshToken 异常");
            if (shopId <= 0)
                throw new ErrorMsgException("参数错误");

            var dic = new NameValueCollection();

            dic["accessToken"] = accessToken;
            dic["refreshToken"] = refreshToken;
            dic["shopId"] = shopId.ToString();
            var result = ContractHelper.ExecMethod(this._serviceUrl, "UpdateToken", this._member, dic, 1);
            var data = ContractHelper.Deserialize<bool>(result);
            return data;
        }

        /// <summary>
        /// The checks run in the order kind, phone, code. The kind is sent by member name here, not
        /// by the byte value used in SendCheckCode.
        /// </summary>
        public bool VerifyCode(string phone, string code, VerifyKind kind)
        {
            if (kind == VerifyKind.Unknown)
                throw new ErrorMsgException("未知的验证方式");
            if (string.IsNullOrWhiteSpace(phone))
                throw new ErrorMsgException("手机号不能为空");
            if (string.IsNullOrWhiteSpace(code))
                throw new ErrorMsgException("验证码不能为空");

            var dic = new NameValueCollection();
            dic["kind"] = kind.ToString();
            dic["phone"] = phone;
            dic["code"] = code;
            var result = ContractHelper.ExecMethod(this._serviceUrl, "VerifyCode", this._member, dic, 1);
            var data = ContractHelper.Deserialize<bool>(result);
            return data;
        }

        /// <summary>
        /// Sends an empty collection, so the request carries only the operation name and the
        /// member. The reply is read as an int.
        /// </summary>
        public int IsDefaultVersion()
        {
            var dic = new NameValueCollection();
            var result = ContractHelper.ExecMethod(this._serviceUrl, "IsDefaultVersion", this._member, dic, 1);
            var data = ContractHelper.Deserialize<int>(result);
            return data;
        }

        /// <summary>
        /// request is not checked, so null goes straight to ContractHelper.Serialize. The
        /// serialized text is sent under the single key "request".
        /// </summary>
        public UserVersionInfo QueryUserVersion(VersionInfoRequest request)
        {
            var dic = new NameValueCollection();

            dic["request"] = ContractHelper.Serialize(request);

            var result = ContractHelper.ExecMethod(this._serviceUrl, "QueryUserVersion", this._member, dic, 1);

            var data = ContractHelper.Deserialize<UserVersionInfo>(result);

            return data;
        }
    }
}
