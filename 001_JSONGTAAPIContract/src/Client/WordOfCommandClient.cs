/*
 * Remote client for word-of-command shares on WordOfCommandHandler.ashx. Create sends a share type
 * and a serialized int array and returns a string. Copy sends a share type and a command string
 * and returns a bool. Both use the URL and MemberInfo fixed at construction.
 */
using JSON.GTA.API.Contract.Enum;
using JSON.GTA.API.Contract.Interface;
using System.Collections.Specialized;
using System.Reflection;

namespace JSON.GTA.API.Contract.Client
{
    public class WordOfCommandClient : IWordOfCommand
    {
        private readonly MemberInfo _member;
        // ReSharper disable once InconsistentNaming
        private readonly string _serviceUrl;
        public WordOfCommandClient(string serviceUrl, MemberInfo member)
        {
            _serviceUrl = serviceUrl + "WordOfCommandHandler.ashx";
            _member = member;
        }

        public bool Copy(ShareRecordType shareType, string wordOfCommand)
        {
            var parameter = new NameValueCollection();
            // The share type travels as its ToString text and the command string is sent
            // unserialized; neither is checked.
            parameter["shareType"] = shareType.ToString();
            parameter["wordOfCommand"] = wordOfCommand;

            var response = ContractHelper.ExecMethod(_serviceUrl, "Copy", _member, parameter, 1);
            return ContractHelper.Deserialize<bool>(response);
        }

        public string Create(ShareRecordType shareType, int[] content)
        {
            var parameter = new NameValueCollection();
            parameter["shareType"] = shareType.ToString();
            parameter["content"] = ContractHelper.Serialize(content);

            var response = ContractHelper.ExecMethod(_serviceUrl, "Create", _member, parameter, 1);
            return ContractHelper.Deserialize<string>(response);
        }
    }
}
