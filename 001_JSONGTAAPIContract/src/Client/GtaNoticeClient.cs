/*
 * Calls the remote GtaNoticeHandler.ashx endpoint to read, page through and manage notices. Each
 * method puts its arguments into a NameValueCollection, calls ContractHelper.ExecMethod with the
 * stored member and a method name, and deserializes the reply. Only Save and Update validate their
 * input, and they send the whole notice serialized under the notice key.
 */
using JSON.GTA.API.Contract.Entity;
using JSON.GTA.API.Contract.Interface;
using System;
using System.Collections.Specialized;
namespace JSON.GTA.API.Contract.Client
{
    public class GtaNoticeClient : IGtaNotice
    {
        private string _serviceUrl;

        private MemberInfo _member;

        public GtaNoticeClient(string service, MemberInfo member)
        {
            // The handler name is appended directly, so the base URL needs its trailing slash.
            this._serviceUrl = service + "GtaNoticeHandler.ashx";
            this._member = member;
        }

        public bool Delete(int id)
        {
            // Unlike Get, the id is encoded with ContractHelper.Serialize rather than ToString, so
            // the server receives the serializer's form of the int.
            NameValueCollection parameters = new NameValueCollection()
            {
                { "id", ContractHelper.Serialize<int>(id) }
            };
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "Delete", this._member, parameters, 1));
        }

        public GtaNotice Get(int id)
        {
            // No range check, so zero and negative ids are sent to the server.
            NameValueCollection parameters = new NameValueCollection()
            {
                { "id", id.ToString() }
            };
            return ContractHelper.Deserialize<GtaNotice>(ContractHelper.ExecMethod(this._serviceUrl, "Get", this._member, parameters, 1));
        }

        public GtaNotice GetAnnouncementVersion(int Version)
        {
            NameValueCollection parameters = new NameValueCollection()
            {
                { "Version", Version.ToString() }
            };
            return ContractHelper.Deserialize<GtaNotice>(ContractHelper.ExecMethod(this._serviceUrl, "GetAnnouncementVersion", this._member, parameters, 1));
        }

        public GtaNotice[] GetList(int size, GtaNoticeType type)
        {
            // Enum ToString sends the member name, not its number; a value with no named member is
            // sent as digits.
            NameValueCollection parameters = new NameValueCollection()
            {
                { "size", size.ToString() },
                { "type", type.ToString() }
            };
            return ContractHelper.Deserialize<GtaNotice[]>(ContractHelper.ExecMethod(this._serviceUrl, "GetList", this._member, parameters, 1));
        }

        public ListResult<GtaNotice> Query(int size, int index, GtaNoticeType type)
        {
            // size and index are forwarded unchanged, and how the page is counted is decided by
            // the server.
            NameValueCollection parameters = new NameValueCollection()
            {
                { "size", size.ToString() },
                { "index", index.ToString() },
                { "type", type.ToString() }
            };
            return ContractHelper.Deserialize<ListResult<GtaNotice>>(ContractHelper.ExecMethod(this._serviceUrl, "Query", this._member, parameters, 1));
        }

        public ListResult<GtaNotice> QueryALL(int size, int index)
        {
            // Same paging pair as Query, but with no type key, so the server receives no type
            // filter.
            NameValueCollection parameters = new NameValueCollection()
            {
                { "size", size.ToString() },
                { "index", index.ToString() }
            };
            return ContractHelper.Deserialize<ListResult<GtaNotice>>(ContractHelper.ExecMethod(this._serviceUrl, "QueryALL", this._member, parameters, 1));
        }

        public bool Save(GtaNotice notice)
        {
            // Null is rejected before serializing; Update applies the same check.
            if (notice == null)
            {
                throw new ArgumentNullException("notice");
            }
            NameValueCollection parameters = new NameValueCollection()
            {
                { "notice", ContractHelper.Serialize<GtaNotice>(notice) }
            };
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "Save", this._member, parameters, 1));
        }

        public bool SetIsDisplay(int id, bool isDisplay)
        {
            // bool.ToString sends "True" or "False" under the isDisplay key.
            NameValueCollection parameters = new NameValueCollection()
            {
                { "id", id.ToString() },
                { "isDisplay", isDisplay.ToString() }
            };
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "SetIsDisplay", this._member, parameters, 1));
        }

        public bool Update(GtaNotice notice)
        {
            if (notice == null)
            {
                throw new ArgumentNullException("notice");
            }
            NameValueCollection parameters = new NameValueCollection()
            {
                { "notice", ContractHelper.Serialize<GtaNotice>(notice) }
            };
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "Update", this._member, parameters, 1));
        }
    }
}
