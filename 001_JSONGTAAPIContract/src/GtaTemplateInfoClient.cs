/*
 * Wraps calls to a remote template service for one member behind the IGtaTemplateInfo interface.
 * Every method follows the same path: check its arguments, put them as strings into a
 * NameValueCollection, pass the service URL, an operation name, the stored MemberInfo and that
 * collection to ContractHelper.ExecMethod, then turn the returned string into the declared return
 * type with ContractHelper.Deserialize. The only state is the two fields set in the constructor,
 * and every call reads them without changing them. Calls do not depend on one another's order.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Reflection;
using JSON.GTA.API.Contract.Enum;

namespace JSON.GTA.API.Contract
{
	public class GtaTemplateInfoClient : IGtaTemplateInfo
	{
		/// <summary>
		/// Set once in the constructor and passed unchanged to every ExecMethod call.
		/// </summary>
		readonly MemberInfo _member;
		/// <summary>
		/// Holds the full handler address, which is built once, so no method needs to rebuild it.
		/// </summary>
		readonly string _serviceUrl;

		public GtaTemplateInfoClient(string serviceUrl, MemberInfo member)
		{
			// The handler name is appended with no separator added. A base such as ".../api/"
			// becomes ".../api/GtaTemplate.ashx", but a base without a trailing slash runs the two
			// together. A null base leaves only "GtaTemplate.ashx".
			_serviceUrl = serviceUrl + "GtaTemplate.ashx";
			_member = member;
		}

		public bool Delete(int id)
		{
			// Zero and negative ids are rejected here, so no request is sent for them.
			if (id <= 0)
				throw new ArgumentOutOfRangeException("id");

			NameValueCollection request = new NameValueCollection();

			request["id"] = id.ToString();

			string response = ContractHelper.ExecMethod(_serviceUrl, "Delete", _member, request);

			return ContractHelper.Deserialize<bool>(response);
		}

		/// <summary>
		/// Only the name is validated. The enum goes over the wire as its member name through
		/// ToString, and as a number for an undefined value.
		/// </summary>
		public bool ExistName(string name, TemplateType type)
		{
			if (string.IsNullOrWhiteSpace(name))
				throw new ArgumentOutOfRangeException("name");

			NameValueCollection request = new NameValueCollection();

			request["name"] = name;

			request["type"] = type.ToString();

			// These calls pass an extra argument of 3 to ExecMethod, and so do ExistNameId and
			// ExistParentNameId; the other calls omit it.
			string response = ContractHelper.ExecMethod(_serviceUrl, "ExistName", _member, request, 3);

			return ContractHelper.Deserialize<bool>(response);
		}

		/// <summary>
		/// Unlike Delete, the id is not range-checked, so zero or negative values are sent as they
		/// are.
		/// </summary>
		public bool ExistNameId(string name, TemplateType type,int id)
		{
			if (string.IsNullOrWhiteSpace(name))
				throw new ArgumentOutOfRangeException("name");

			NameValueCollection request = new NameValueCollection();

			request["name"] = name;

			request["type"] = type.ToString();

			request["id"] = id.ToString();

			string response = ContractHelper.ExecMethod(_serviceUrl, "ExistNameId", _member, request, 3);

			return ContractHelper.Deserialize<bool>(response);
		}

		public List<GtaTemplateInfo> GetInfos(TemplateType type)
		{
			NameValueCollection request = new NameValueCollection();

			request["type"] = type.ToString();

			string response = ContractHelper.ExecMethod(_serviceUrl, "GetInfos", _member, request);

			return ContractHelper.Deserialize<List<GtaTemplateInfo>>(response);
		}

        /// <summary>
        /// Each overload posts a different operation name, because all three overloads share one C#
        /// name.
        /// </summary>
        public List<GtaTemplateInfo> GetInfos(TemplateType type, ShopType ShopType)
        {
            NameValueCollection request = new NameValueCollection();

            request["type"] = type.ToString();
            request["ShopType"] = ShopType.ToString();

            // "GetInfos1" is the operation string for the shop-type overload. Renaming it changes
            // which server operation is called.
            string response = ContractHelper.ExecMethod(_serviceUrl, "GetInfos1", _member, request);

            return ContractHelper.Deserialize<List<GtaTemplateInfo>>(response);
        }

        /// <summary>
        /// Shares its parameter shape with the shop-type overload except that an int id replaces
        /// the enum. Because of that, passing an int literal selects this overload.
        /// </summary>
        public List<GtaTemplateInfo> GetInfos(TemplateType type, int ShopId)
        {
            NameValueCollection request = new NameValueCollection();

            request["type"] = type.ToString();
            request["ShopId"] = ShopId.ToString();

            // "GetInfos2" selects the shop-id lookup.
            string response = ContractHelper.ExecMethod(_serviceUrl, "GetInfos2", _member, request);

            return ContractHelper.Deserialize<List<GtaTemplateInfo>>(response);
        }

        public bool Save(GtaTemplateInfo info)
		{
			// A null template throws before any request is built, although the exception type is
			// the out-of-range one.
			if (info == null)
				throw new ArgumentOutOfRangeException("info");

			NameValueCollection request = new NameValueCollection();

			// The whole object travels as one serialized string under the "info" key.
			request["info"] = ContractHelper.Serialize(info);

			string response = ContractHelper.ExecMethod(_serviceUrl, "Save", _member, request);

			return ContractHelper.Deserialize<bool>(response);
		}

		/// <summary>
		/// Sends the entire array in one request. An empty array passes the null check and is still
		/// posted.
		/// </summary>
		public bool Saves(GtaTemplateInfo[] infos)
		{
			if (infos == null)
				throw new ArgumentOutOfRangeException("infos");

			NameValueCollection request = new NameValueCollection();

			// The array is serialized as a single value, not one entry per item.
			request["infos"] = ContractHelper.Serialize(infos);

			string response = ContractHelper.ExecMethod(_serviceUrl, "Saves", _member, request);

			return ContractHelper.Deserialize<bool>(response);
		}

		public bool Update(GtaTemplateInfo info)
		{
			if (info == null)
				throw new ArgumentOutOfRangeException("info");

			NameValueCollection request = new NameValueCollection();

			request["info"] = ContractHelper.Serialize(info);

			string response = ContractHelper.ExecMethod(_serviceUrl, "Update", _member, request);

			return ContractHelper.Deserialize<bool>(response);
		}

        /// <summary>
        /// Both checks run before the request is built, and the id check comes first.
        /// </summary>
        public bool UpdateName(int id,string name)
        {
            if (id<=0)
                throw new ArgumentOutOfRangeException("id");

            if (string.IsNullOrWhiteSpace(name))
                throw new ArgumentOutOfRangeException("name");

            NameValueCollection request = new NameValueCollection();

            request["id"] = id.ToString();

            request["name"] = name.ToString();

            string response = ContractHelper.ExecMethod(_serviceUrl,"UpdateName", _member, request);

            return ContractHelper.Deserialize<bool>(response);
        }

        /// <summary>
        /// Shares the positive-id rule used by Delete but posts to a separate operation.
        /// </summary>
        public bool DeleteMessage(int id)
        {
            if (id <= 0)
                throw new ArgumentOutOfRangeException("id");

            NameValueCollection request = new NameValueCollection();

            request["id"] = id.ToString();
            string response = ContractHelper.ExecMethod(_serviceUrl,"DeleteMessage", _member, request);

            return ContractHelper.Deserialize<bool>(response);
        }

        /// <summary>
        /// Takes no arguments, so no collection is built.
        /// </summary>
        public List<MessageTemp> GetMessageTemls()
        { 
            // Calls the ExecMethod overload that has no request argument; GetDeclare does the
            // same.
            string response = ContractHelper.ExecMethod(_serviceUrl, "GetMessageTemls", _member);

            return ContractHelper.Deserialize<List<MessageTemp>>(response);
        }


        /// <summary>
        /// A null template throws; every other value is serialized under the "temp" key.
        /// </summary>
        public bool SaveMessageTeml(MessageTemp temp)
        {
            if (temp == null)
                throw new ArgumentOutOfRangeException("temp");

            NameValueCollection request = new NameValueCollection();

            request["temp"] = ContractHelper.Serialize(temp);
            string response = ContractHelper.ExecMethod(_serviceUrl, "SaveMessageTeml", _member, request);

            return ContractHelper.Deserialize<bool>(response);
        }

        /// <summary>
        /// Uses the "info" key, unlike SaveMessageTeml, which uses "temp".
        /// </summary>
        public bool UpdateMessageTeml(MessageTemp info)
        {
            if (info == null)
                throw new ArgumentOutOfRangeException("info");

            NameValueCollection request = new NameValueCollection();

            request["info"] = ContractHelper.Serialize(info);

            string response = ContractHelper.ExecMethod(_serviceUrl, "UpdateMessageTeml", _member, request);

            return ContractHelper.Deserialize<bool>(response);
    }
        /// <summary>
        /// Validates and serializes like Save and changes only the operation name.
        /// </summary>
        public bool SaveDeclare(GtaTemplateInfo info)
        {
            if (info == null)
                throw new ArgumentOutOfRangeException("info");

            NameValueCollection request = new NameValueCollection();

            request["info"] = ContractHelper.Serialize(info);

            string response = ContractHelper.ExecMethod(_serviceUrl, "SaveDeclare", _member, request);

            return ContractHelper.Deserialize<bool>(response);
        }

        /// <summary>
        /// Reads a single template rather than a list, with no request parameters.
        /// </summary>
        public GtaTemplateInfo GetDeclare()
        {
            string response = ContractHelper.ExecMethod(_serviceUrl, "GetDeclare", _member);

            return ContractHelper.Deserialize<GtaTemplateInfo>(response); ;
        }


        /// <summary>
        /// Only skuFormat is checked for null. An empty string and any categoryId, including zero
        /// or negative, are sent as given.
        /// </summary>
        public bool SaveSkuFormat(ShopType shopType, long categoryId, string skuFormat)
        {
            if (skuFormat == null)
                throw new ArgumentOutOfRangeException("skuFormat");

            NameValueCollection request = new NameValueCollection();
            request["shopType"] = shopType.ToString();
            request["categoryId"] = categoryId.ToString();
            // The raw string is sent unserialized, unlike the template objects elsewhere.
            request["skuFormat"] = skuFormat;

            string response = ContractHelper.ExecMethod(_serviceUrl, "SaveSkuFormat", _member, request);
            return ContractHelper.Deserialize<bool>(response);

        }

        /// <summary>
        /// This getter requires a positive category id, whereas SaveSkuFormat does not check it.
        /// </summary>
        public string GetSkuFormat(ShopType shopType, long categoryId)
        {
            if (categoryId <= 0)
                throw new ArgumentOutOfRangeException("categoryId");


            NameValueCollection request = new NameValueCollection();

            request["shopType"] = shopType.ToString();
            request["categoryId"] = categoryId.ToString();
            string response = ContractHelper.ExecMethod(_serviceUrl, "GetSkuFormat", _member, request);

            // The response is still deserialized even though the result is a plain string.
            return ContractHelper.Deserialize<string>(response);
        }

        /// <summary>
        /// Posts only the template type. The list returned uses the same GtaTemplateInfo shape as
        /// GetInfos.
        /// </summary>
        public List<GtaTemplateInfo> GetNationQuoteTempNames(TemplateType type)
        { 
            NameValueCollection request = new NameValueCollection();
            request["type"] = type.ToString();
            string response = ContractHelper.ExecMethod(_serviceUrl,"GetNationQuoteTempNames", _member, request);

            return ContractHelper.Deserialize<List<GtaTemplateInfo>>(response);
        }


        /// <summary>
        /// The id is sent without a range check.
        /// </summary>
        public GtaTemplateInfo GetNationQuoteTempDetail(int id)
        {
            NameValueCollection request = new NameValueCollection();
            request["id"] = id.ToString();

            string response = ContractHelper.ExecMethod(_serviceUrl,"GetNationQuoteTempDetail", _member, request);

            return ContractHelper.Deserialize<GtaTemplateInfo>(response); 
        }


        /// <summary>
        /// Follows the same null check and serialization as Save under its own operation name.
        /// </summary>
        public bool SaveNationQuoteTemp(GtaTemplateInfo info)
        {
            if (info == null)
                throw new ArgumentOutOfRangeException("info");
            NameValueCollection request = new NameValueCollection();
            request["info"] = ContractHelper.Serialize(info);
            string response = ContractHelper.ExecMethod(_serviceUrl, "SaveNationQuoteTemp", _member, request);

            return ContractHelper.Deserialize<bool>(response); 
        }

        /// <summary>
        /// Differs from SaveNationQuoteTemp only in the operation string.
        /// </summary>
        public bool UpdateNationQuoteTemp(GtaTemplateInfo info)
        {
            if (info == null)
                throw new ArgumentOutOfRangeException("info");
            NameValueCollection request = new NameValueCollection();
            request["info"] = ContractHelper.Serialize(info);
            string response = ContractHelper.ExecMethod(_serviceUrl, "UpdateNationQuoteTemp", _member, request);

            return ContractHelper.Deserialize<bool>(response); 
        }
        /// <summary>
        /// Takes the same arguments and keys as the shop-type GetInfos overload but calls
        /// "GetParentInfos".
        /// </summary>
        public List<GtaTemplateInfo> GetParentInfos(TemplateType type, ShopType ShopType)
        {
            NameValueCollection request = new NameValueCollection();

            request["type"] = type.ToString();
            request["ShopType"] = ShopType.ToString();

            string response = ContractHelper.ExecMethod(_serviceUrl, "GetParentInfos", _member, request);

            return ContractHelper.Deserialize<List<GtaTemplateInfo>>(response);
        }
        public bool DeleteParent(int id)
        {
            // Uses the same positive-id rule as Delete.
            if (id <= 0)
                throw new ArgumentOutOfRangeException("id");

            NameValueCollection request = new NameValueCollection();

            request["id"] = id.ToString();

            string response = ContractHelper.ExecMethod(_serviceUrl, "DeleteParent", _member, request);

            return ContractHelper.Deserialize<bool>(response);
        }

        /// <summary>
        /// The name must be non-blank and the id is unchecked, as in ExistNameId.
        /// </summary>
        public bool ExistParentNameId(string name, TemplateType type, int id)
        {
            if (string.IsNullOrWhiteSpace(name))
                throw new ArgumentOutOfRangeException("name");

            NameValueCollection request = new NameValueCollection();

            request["name"] = name;

            request["type"] = type.ToString();

            request["id"] = id.ToString();

            string response = ContractHelper.ExecMethod(_serviceUrl, "ExistParentNameId", _member, request, 3);

            return ContractHelper.Deserialize<bool>(response);
        }
        /// <summary>
        /// Serializes the whole template under "info", matching Save.
        /// </summary>
        public bool SaveParent(GtaTemplateInfo info)
        {
            if (info == null)
                throw new ArgumentOutOfRangeException("info");

            NameValueCollection request = new NameValueCollection();

            request["info"] = ContractHelper.Serialize(info);

            string response = ContractHelper.ExecMethod(_serviceUrl, "SaveParent", _member, request);

            return ContractHelper.Deserialize<bool>(response);
        }

        /// <summary>
        /// Differs from SaveParent only in the operation name sent.
        /// </summary>
        public bool UpdateParent(GtaTemplateInfo info)
        {
            if (info == null)
                throw new ArgumentOutOfRangeException("info");

            NameValueCollection request = new NameValueCollection();

            request["info"] = ContractHelper.Serialize(info);

            string response = ContractHelper.ExecMethod(_serviceUrl, "UpdateParent", _member, request);

            return ContractHelper.Deserialize<bool>(response);
        }

        /// <summary>
        /// The qualifier Enum here refers to the JSON.GTA.API.Contract.Enum namespace, which inside
        /// this namespace takes the place of System.Enum.
        /// </summary>
        public bool CopyByPassword(string password, ShopType shopType, Enum.ShareRecordType shareRecordType, int shopId, TemplateType templateType)
        {
            // Only null is rejected, so an empty password is still sent.
            if (password == null)
                throw new ArgumentOutOfRangeException("password");

            NameValueCollection request = new NameValueCollection();
            request["password"] = password;
            request["shopType"] = shopType.ToString();
            request["shareRecordType"] = shareRecordType.ToString();
            // The shop id is sent without a range check, along with the three enum names.
            request["shopId"] = shopId.ToString();
            request["templateType"] = templateType.ToString();

            string response = ContractHelper.ExecMethod(_serviceUrl, "CopyByPassword", _member, request);
            return ContractHelper.Deserialize<bool>(response);
        }
	}
}
