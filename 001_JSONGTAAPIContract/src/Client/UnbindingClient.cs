/*
 * Remote client for unbinding reasons on UntieHandler.ashx. Save posts a serialized
 * UnbindingReasonInfo under "Reason", and GetReasons reads a dictionary from int keys to text.
 * Both go through ContractHelper.ExecMethod with the URL and MemberInfo set in the constructor.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Reflection;
using JSON.GTA.API.Contract.Entity;
using JSON.GTA.API.Contract.Interface;

namespace JSON.GTA.API.Contract.Client
{
    public class UnbindingClient : IUnbinding
    {
        /// <summary>
        /// The fields are protected, so subclasses can reuse the same handler URL and member.
        /// </summary>
        protected readonly MemberInfo _member;
        protected readonly string _serviceUrl;

        public UnbindingClient(string serviceUrl, MemberInfo member)
        {
            _serviceUrl = serviceUrl + "UntieHandler.ashx";
            _member = member;
        }

        /// <summary>
        /// There is no null check; the argument is handed to Serialize as is.
        /// </summary>
        public bool Save(UnbindingReasonInfo unbindingReasonInfo)
        {
            NameValueCollection parameter = new NameValueCollection();
            parameter["Reason"] = ContractHelper.Serialize(unbindingReasonInfo);
            string response = ContractHelper.ExecMethod(_serviceUrl, "Save", _member, parameter, 1);
            return ContractHelper.Deserialize<bool>(response);
        }

        /// <summary>
        /// Sends an empty collection, not null, since the call has no arguments.
        /// </summary>
        public Dictionary<int, string> GetReasons()
        {
            NameValueCollection parameter = new NameValueCollection();
            string response = ContractHelper.ExecMethod(_serviceUrl, "GetReasons", _member, parameter, 1);
            return ContractHelper.Deserialize<Dictionary<int, string>>(response);
        }
    }
}
