/*
 * Manages logistics freight templates through the LogisticsFreight.ashx endpoint via
 * ContractHelper. User-level and system-level variants (Save/SaveSystemInfo,
 * Update/UpdateSystemInfo, GetList/GetSystemList) share the same payload shape and differ only in
 * the method name sent. GeneratePassword and CopyByPassword carry template ids out as a text
 * password and back in. Every reply is deserialized to the method's return type.
 */
using JSON.GTA.API.Contract.Entity.Filter;
using JSON.GTA.API.Contract.Interface;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
namespace JSON.GTA.API.Contract.Client
{
    public class LogisticsFreightClient : ILogisticsFreight
    {
        private readonly MemberInfo _member;

        private readonly string _serviceUrl;

        public LogisticsFreightClient(string serviceUrl, MemberInfo member)
        {
            // The handler name is appended directly, so the base URL must end with a slash.
            this._serviceUrl = serviceUrl + "LogisticsFreight.ashx";
            this._member = member;
        }

        /// <summary>
        /// The id array is serialized into one value under the singular key FilterInfoId; a null or
        /// empty array is not checked and is sent as the serializer renders it.
        /// </summary>
        public string GeneratePassword(int[] FilterInfoIds)
        {
            NameValueCollection parameters = new NameValueCollection()
            {
                { "FilterInfoId", ContractHelper.Serialize<int[]>(FilterInfoIds) }
            };
            return ContractHelper.Deserialize<string>(ContractHelper.ExecMethod(this._serviceUrl, "GeneratePassword", this._member, parameters, 1));
        }
		public bool CopyByPassword(string password)
		{
			// The password is forwarded without validation, and the boolean reply reports the
			// server's result.
			NameValueCollection parameters = new NameValueCollection()
			{
				{ "password", password}
			};
			return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "CopyByPassword", this._member, parameters, 1));
		}
		public bool Delete(int id)
        {
            // Non-positive ids throw ArgumentNullException locally; GetById uses the same guard.
            if (id <= 0)
            {
                throw new ArgumentNullException("id");
            }
            NameValueCollection parameters = new NameValueCollection()
            {
                { "Id", id.ToString() }
            };
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "Delete", this._member, parameters, 1));
        }

        public LogisticsFreightInfo GetById(int id)
        {
            if (id <= 0)
            {
                throw new ArgumentNullException("id");
            }
            NameValueCollection parameters = new NameValueCollection()
            {
                { "Id", id.ToString() }
            };
            return ContractHelper.Deserialize<LogisticsFreightInfo>(ContractHelper.ExecMethod(this._serviceUrl, "GetById", this._member, parameters, 1));
        }

        public List<LogisticsFreightInfo> GetList()
        {
            NameValueCollection parameters = new NameValueCollection();
            // The three list methods send an empty collection and differ only in the method name
            // passed to ExecMethod.
            return ContractHelper.Deserialize<List<LogisticsFreightInfo>>(ContractHelper.ExecMethod(this._serviceUrl, "GetList", this._member, parameters, 1));
        }

        public List<LogisticsFreightInfo> GetList1()
        {
            NameValueCollection parameters = new NameValueCollection();
            // The only difference from GetList is the method name, GetList1.
            return ContractHelper.Deserialize<List<LogisticsFreightInfo>>(ContractHelper.ExecMethod(this._serviceUrl, "GetList1", this._member, parameters, 1));
        }

        public bool Save(LogisticsFreightInfo logisticsFreightInfo)
        {
            if (logisticsFreightInfo == null)
            {
                throw new ArgumentNullException("logisticsFreightInfo");
            }
            // Four write methods share the FreightInfo key and the same null guard, so the server
            // tells them apart only by method name.
            NameValueCollection parameters = new NameValueCollection()
            {
                { "FreightInfo", ContractHelper.Serialize<LogisticsFreightInfo>(logisticsFreightInfo) }
            };
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "Save", this._member, parameters, 1));
        }

        public List<LogisticsFreightInfo> GetSystemList()
        {
            NameValueCollection parameters = new NameValueCollection();
            return ContractHelper.Deserialize<List<LogisticsFreightInfo>>(ContractHelper.ExecMethod(this._serviceUrl, "GetSystemList", this._member, parameters, 1));
        }

        public bool SaveSystemInfo(LogisticsFreightInfo logisticsFreightInfo)
        {
            if (logisticsFreightInfo == null)
            {
                // Goes to the system-level operation, with the same payload and check as Save.
                throw new ArgumentNullException("logisticsFreightInfo");
            }
            NameValueCollection parameters = new NameValueCollection()
            {
                { "FreightInfo", ContractHelper.Serialize<LogisticsFreightInfo>(logisticsFreightInfo) }
            };
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "SaveSystemInfo", this._member, parameters, 1));
        }

        public bool Update(LogisticsFreightInfo logisticsFreightInfo)
        {
            if (logisticsFreightInfo == null)
            {
                throw new ArgumentNullException("logisticsFreightInfo");
            }
            // Identical to Save apart from the Update method name.
            NameValueCollection parameters = new NameValueCollection()
            {
                { "FreightInfo", ContractHelper.Serialize<LogisticsFreightInfo>(logisticsFreightInfo) }
            };
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "Update", this._member, parameters, 1));
        }

        public bool UpdateSystemInfo(LogisticsFreightInfo logisticsFreightInfo)
        {
            if (logisticsFreightInfo == null)
            {
                throw new ArgumentNullException("logisticsFreightInfo");
            }
            // The system-level counterpart of Update, with the same key and null guard.
            NameValueCollection parameters = new NameValueCollection()
            {
                { "FreightInfo", ContractHelper.Serialize<LogisticsFreightInfo>(logisticsFreightInfo) }
            };
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "UpdateSystemInfo", this._member, parameters, 1));
        }
    }
}
