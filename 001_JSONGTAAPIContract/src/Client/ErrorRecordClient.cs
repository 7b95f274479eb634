/*
 * Sends client error reports to the ErrorRecord.ashx handler through ContractHelper, as a version
 * and message pair.
 */
using JSON.GTA.API.Contract.Interface;
using System.Collections.Specialized;
namespace JSON.GTA.API.Contract.Client
{
    public class ErrorRecordClient : IErrorRecord
    {
        private string _serviceUrl;

        private MemberInfo _member;

        public ErrorRecordClient(string service, MemberInfo member)
        {
            this._serviceUrl = service + "ErrorRecord.ashx";
            this._member = member;
        }

        public bool Save(string version, string message)
        {
            // Neither value is validated, so null or empty text is passed on as it is.
            NameValueCollection parameters = new NameValueCollection()
            {
                { "version", version },
                { "message", message }
            };
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "Save", this._member, parameters, 1));
        }
    }
}
