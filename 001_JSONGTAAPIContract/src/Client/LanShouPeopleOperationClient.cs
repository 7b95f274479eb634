/*
 * Manages pickup staff records through the LanShouPeopleOperation.ashx endpoint via
 * ContractHelper. Delete, Save and Update each reject null and send the full record, serialized
 * under the same lanShouPeople key, with only the method name telling them apart.
 * GetLanShouPeoples sends no parameters and deserializes an array.
 */
using JSON.GTA.API.Contract.Entity;
using JSON.GTA.API.Contract.Interface;
using System;
using System.Collections.Specialized;
namespace JSON.GTA.API.Contract.Client
{
    public class LanShouPeopleOperationClient : ILanShouPeopleOperation
    {
        private readonly MemberInfo _member;

        private readonly string _serviceUrl;

        public LanShouPeopleOperationClient(string serviceUrl, MemberInfo member)
        {
            // The handler name is appended directly to the base URL, so the base must end with a
            // slash.
            this._serviceUrl = serviceUrl + "LanShouPeopleOperation.ashx";
            this._member = member;
        }

        public bool Delete(LanShouPeople lanShouPeople)
        {
            // Delete identifies the record by its serialized content rather than by an id, so the
            // whole object must be supplied.
            if (lanShouPeople == null)
            {
                throw new ArgumentNullException("lanShouPeople");
            }
            NameValueCollection parameters = new NameValueCollection()
            {
                { "lanShouPeople", ContractHelper.Serialize<LanShouPeople>(lanShouPeople) }
            };
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "Delete", this._member, parameters, 1));
        }

        public LanShouPeople[] GetLanShouPeoples()
        {
            NameValueCollection parameters = new NameValueCollection();
            // Whatever the server returns is deserialized as an array; an empty reply is not
            // handled specially here.
            return ContractHelper.Deserialize<LanShouPeople[]>(ContractHelper.ExecMethod(this._serviceUrl, "GetLanShouPeoples", this._member, parameters, 1));
        }

        public bool Save(LanShouPeople lanShouPeople)
        {
            if (lanShouPeople == null)
            {
                throw new ArgumentNullException("lanShouPeople");
            }
            // Same key and payload as Delete and Update, with only the method name changing.
            NameValueCollection parameters = new NameValueCollection()
            {
                { "lanShouPeople", ContractHelper.Serialize<LanShouPeople>(lanShouPeople) }
            };
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "Save", this._member, parameters, 1));
        }

        public bool Update(LanShouPeople lanShouPeople)
        {
            if (lanShouPeople == null)
            {
                throw new ArgumentNullException("lanShouPeople");
            }
            // Like Save, the full record is sent, so every field the server reads must be filled
            // in.
            NameValueCollection parameters = new NameValueCollection()
            {
                { "lanShouPeople", ContractHelper.Serialize<LanShouPeople>(lanShouPeople) }
            };
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "Update", this._member, parameters, 1));
        }
    }
}
