/*
 * Asks a remote handler for a code tied to a numeric identification. The constructor fixes the
 * endpoint under the given base URL and keeps the member, and GetCode sends both through
 * ContractHelper as a GET and deserializes the reply as a string.
 */
using System;
using System.Collections.Specialized;
using JSON.GTA.API.Contract.Entity.Collection;
using JSON.GTA.API.Contract.Interface;
using System.Web;
using System.Web.Security;
using System.Web.Configuration;

namespace JSON.GTA.API.Contract.Client
{
    /// <summary>
    /// 授权接口
    /// </summary>
    public class AuthorizationClient : IAuthorization
    {
        private readonly MemberInfo _member;
        private readonly string _serviceUrl;
        public AuthorizationClient(string serviceUrl, MemberInfo member)
        {
            this._serviceUrl = serviceUrl + "authorization/Authorization.ashx";
            this._member = member;
        }

        public string GetCode(long Identification)
        {
            // Zero and negative values throw before any request is made.
            if (Identification <= 0)
            {
                throw new ArgumentOutOfRangeException("Identification");
            }
            var dic = new NameValueCollection();
            dic["Identification"] = Identification.ToString();
            return ContractHelper.Deserialize<string>(ContractHelper.ExecMethod(_serviceUrl, "GetCode", _member, dic, GertMethodType.Get));
        }
    }
}
