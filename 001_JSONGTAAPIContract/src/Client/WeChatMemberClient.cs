/*
 * Remote client for WeChat member bindings and notice settings on WeChatMember.ashx. Each method
 * places plain strings, ToString text or serialized lists into form fields. It then calls
 * ContractHelper.ExecMethod with the stored URL and MemberInfo and deserializes the reply. Only
 * GetScanResult and Save validate their input.
 */
using JSON.GTA.API.Contract.Entity;
using JSON.GTA.API.Contract.Interface;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Reflection;

namespace JSON.GTA.API.Contract.Client
{
    public class WeChatMemberClient : IWeChatMember
    {
        private readonly MemberInfo _member;
        private readonly string _serviceUrl;

        public WeChatMemberClient(String serviceUrl, MemberInfo member)
        {
            _serviceUrl = serviceUrl + "WeChatMember.ashx";
            _member = member;
        }
        /// <summary>
        /// There is no id check, so any int is sent under the lowercase key "id".
        /// </summary>
        public bool Delete(int id)
        {
            NameValueCollection parameter = new NameValueCollection();
            parameter["id"] = id.ToString();
            string response = ContractHelper.ExecMethod(_serviceUrl, "Delete", _member, parameter, 1);
            return ContractHelper.Deserialize<bool>(response);
        }

        /// <summary>
        /// A null or empty key throws ArgumentNullException; the remote method is named
        /// "ScanResult", not "GetScanResult".
        /// </summary>
        public string GetScanResult(string eventKey)
        {
            if (String.IsNullOrEmpty(eventKey)) throw new ArgumentNullException("eventKey");

            NameValueCollection parameter = new NameValueCollection();
            parameter["eventKey"] = eventKey;
            string response = ContractHelper.ExecMethod(_serviceUrl, "ScanResult", _member, parameter, 1);
            return ContractHelper.Deserialize<string>(response);
        }

        /// <summary>
        /// Both strings must be non-empty: a null or "" value for either throws
        /// ArgumentNullException before any call.
        /// </summary>
        public bool Save(string name, string openId)
        {
            if (String.IsNullOrEmpty(name)) throw new ArgumentNullException("name");
            if (String.IsNullOrEmpty(openId)) throw new ArgumentNullException("openId");

            NameValueCollection parameter = new NameValueCollection();
            parameter["name"] = name;
            parameter["openId"] = openId;
            string response = ContractHelper.ExecMethod(_serviceUrl, "Save", _member, parameter, 1);
            return ContractHelper.Deserialize<bool>(response);
        }

        /// <summary>
        /// Takes no arguments and passes null for the parameters, as GetQrCode also does.
        /// </summary>
        public MemberWechatConfig GetWeChatConfig()
        {
            string response = ContractHelper.ExecMethod(_serviceUrl, "GetWeChatConfig", _member, null, 1);
            return ContractHelper.Deserialize<MemberWechatConfig>(response);
        }

        /// <summary>
        /// noticeHour is sent as text with no range check, enable as "True" or "False", and the
        /// openid list as serialized text.
        /// </summary>
        public bool SaveConfig(bool enable, List<String> openids, int noticeHour)
        {
            NameValueCollection parameter = new NameValueCollection();
            parameter["enable"] = enable.ToString();
            parameter["openids"] = ContractHelper.Serialize(openids);
            parameter["noticeHour"] = noticeHour.ToString();
            string response = ContractHelper.ExecMethod(_serviceUrl, "SaveConfig", _member, parameter, 1);
            return ContractHelper.Deserialize<bool>(response);
        }

        public QrCodeResult GetQrCode()
        {
            string response = ContractHelper.ExecMethod(_serviceUrl, "GetQrCode", _member, null, 1);
            return ContractHelper.Deserialize<QrCodeResult>(response);
        }

        /// <summary>
        /// Unlike Save, nothing is validated here, so a null or empty openId or name is sent as is.
        /// </summary>
        public bool Update(int id, string openId, string name)
        {
            NameValueCollection parameter = new NameValueCollection();
            parameter["id"] = id.ToString();
            parameter["openId"] = openId;
            parameter["name"] = name;
            string response = ContractHelper.ExecMethod(_serviceUrl, "Update", _member, parameter, 1);
            return ContractHelper.Deserialize<bool>(response);
        }
    }
}
