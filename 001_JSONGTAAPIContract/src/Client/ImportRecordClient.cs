/*
 * Fetches the import records for one product from the ImportRecord.ashx endpoint via
 * ContractHelper, deserialized as a list.
 */
using JSON.GTA.API.Contract.Entity.Collection;
using JSON.GTA.API.Contract.Interface;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace JSON.GTA.API.Contract.Client
{
    public class ImportRecordClient : IImportRecord
    {
        private string _serviceUrl;
        private MemberInfo _member;

        public ImportRecordClient(string service, MemberInfo member)
        {
            _serviceUrl = service + "ImportRecord.ashx";
            this._member = member;
        }
        public List<ImportRecordInfo> GetList(int productId)
        {
            // productId goes as decimal text with no range check, so zero or negative ids are sent
            // as they are.
            NameValueCollection pars = new NameValueCollection()
            {
                { "ProductId",productId.ToString()}
            };
            return ContractHelper.Deserialize<List<ImportRecordInfo>>(ContractHelper.ExecMethod(_serviceUrl, "GetList",_member, pars, 1));
        }
    }
}
