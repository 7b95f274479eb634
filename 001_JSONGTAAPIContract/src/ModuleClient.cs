/*
 * Wraps module and package operations as remote calls to the Module.ashx handler. The call pattern
 * matches the other clients: build form values, call ContractHelper.ExecMethod with the stored
 * member, and deserialize the JSON reply. None of these methods check their arguments locally.
 */
using System;
using System.Collections.Specialized;

namespace JSON.GTA.API.Contract
{
    public class ModuleClient : IModule
    {
        private readonly MemberInfo _member;
        private readonly string _serviceUrl;

        public ModuleClient(string serviceUrl, MemberInfo member)
        {
            // The handler name is appended directly, so the base URL must already end with a
            // slash.
            _serviceUrl = serviceUrl + "Module.ashx";
            _member = member;
        }

        public string CreateQrCode(int packageId, int quantity, PaymentMethod paymentMethod, string shopId)
        {
            var nvc = new NameValueCollection();
            nvc["packageId"] = packageId.ToString();
            nvc["quantity"] = quantity.ToString();
            // Enum ToString sends the member name, or the number for a value with no defined name.
            nvc["paymentMethod"] = paymentMethod.ToString();
            // A null shopId stays null in the collection; otherwise ToString on a string returns
            // the same text.
            nvc["shopId"] = shopId == null ? null : shopId.ToString();
            string json = ContractHelper.ExecMethod(_serviceUrl, "CreateQrCode", _member, nvc);
            return ContractHelper.Deserialize<string>(json);
        }

        public ModuleInfo[] Query()
        {
            // Query and QueryNew differ only in the remote method name they call.
            string json = ContractHelper.ExecMethod(_serviceUrl, "Query", _member);
            return ContractHelper.Deserialize<ModuleInfo[]>(json);
        }
        public ModuleInfo[] QueryNew()
        {
            string json = ContractHelper.ExecMethod(_serviceUrl, "QueryNew", _member);
            return ContractHelper.Deserialize<ModuleInfo[]>(json);
        }
        public ModulePackage QueryPackage(Guid moduleId)
        {
            NameValueCollection nvc = new NameValueCollection();
            // Guid.ToString uses the default hyphenated format of 32 hex digits.
            nvc["moduleId"] = moduleId.ToString();
            string json = ContractHelper.ExecMethod(_serviceUrl, "QueryPackage", _member, nvc);
            return ContractHelper.Deserialize<ModulePackage>(json);
        }
    }
}
