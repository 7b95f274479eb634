/*
 * Manages logistics accounts and numeric-keyed settings through the LogisticsAccounts.ashx
 * endpoint via ContractHelper. Each method checks its arguments locally, so out-of-range ids or
 * keys and empty inputs never reach the server. It then packs them into a NameValueCollection,
 * calls ExecMethod with the stored member and a method name, and deserializes the reply.
 */
using JSON.GTA.API.Contract.Entity;
using JSON.GTA.API.Contract.Interface;
using System;
using System.Collections.Specialized;
namespace JSON.GTA.API.Contract.Client
{
    public class LogisticsAccountsClient : ILogisticsAccounts
    {
        private readonly MemberInfo _member;

        private readonly string _serviceUrl;

        public LogisticsAccountsClient(string serviceUrl, MemberInfo member)
        {
            // Plain concatenation with the handler name, so the base needs a trailing slash.
            this._serviceUrl = serviceUrl + "LogisticsAccounts.ashx";
            this._member = member;
        }

        public bool DeleteAccount(int seqId)
        {
            // Zero and negative sequence ids throw ArgumentOutOfRangeException, so the smallest id
            // sent is 1.
            if (seqId <= 0)
            {
                throw new ArgumentOutOfRangeException("seqId");
            }
            NameValueCollection parameters = new NameValueCollection()
            {
                { "seqId", seqId.ToString() }
            };
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "DeleteAccount", this._member, parameters, 1));
        }

        public LogisticsAccount[] GetAccounts(int logistCompanyId)
        {
            // The same positive-id rule applies to the company id before accounts are fetched.
            if (logistCompanyId <= 0)
            {
                throw new ArgumentOutOfRangeException("logistCompanyId");
            }
            NameValueCollection parameters = new NameValueCollection()
            {
                { "logistCompanyId", logistCompanyId.ToString() }
            };
            return ContractHelper.Deserialize<LogisticsAccount[]>(ContractHelper.ExecMethod(this._serviceUrl, "GetAccounts", this._member, parameters, 1));
        }

        public string GetSetting(int key)
        {
            // Settings keys must be positive; the reply is deserialized as a string.
            if (key <= 0)
            {
                throw new ArgumentOutOfRangeException("key");
            }
            NameValueCollection parameters = new NameValueCollection()
            {
                { "key", key.ToString() }
            };
            return ContractHelper.Deserialize<string>(ContractHelper.ExecMethod(this._serviceUrl, "GetSetting", this._member, parameters, 1));
        }

        public bool SaveLogistiAccount(LogisticsAccount account)
        {
            // A single account is serialized under the account key; the batch method uses the
            // accounts key instead.
            if (account == null)
            {
                throw new ArgumentNullException("account");
            }
            NameValueCollection parameters = new NameValueCollection()
            {
                { "account", ContractHelper.Serialize<LogisticsAccount>(account) }
            };
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "SaveLogistiAccount", this._member, parameters, 1));
        }

        public bool SaveLogistiAccounts(LogisticsAccount[] accounts)
        {
            // Both null and a zero-length array are rejected with ArgumentNullException, so the
            // server always receives at least one account.
            if (accounts == null || accounts.Length == 0)
            {
                throw new ArgumentNullException("accounts");
            }
            NameValueCollection parameters = new NameValueCollection()
            {
                { "accounts", ContractHelper.Serialize<LogisticsAccount[]>(accounts) }
            };
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "SaveLogistiAccounts", this._member, parameters, 1));
        }

        public bool SaveSetting(int key, string content)
        {
            if (key <= 0)
            {
                throw new ArgumentOutOfRangeException("key");
            }
            // Whitespace-only content is rejected just like null, so a setting cannot be saved
            // empty from this client.
            if (string.IsNullOrWhiteSpace(content))
            {
                throw new ArgumentOutOfRangeException("content");
            }
            // The content is sent as raw text, not serialized, and the key goes as decimal text.
            NameValueCollection parameters = new NameValueCollection()
            {
                { "content", content },
                { "key", key.ToString() }
            };
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "SaveSetting", this._member, parameters, 1));
        }
    }
}
