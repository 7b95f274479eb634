/*
 * Client for the batch-edit template handler. Every member validates its inputs, writes them into
 * a NameValueCollection under the keys the handler reads, runs ContractHelper.ExecMethod with the
 * handler URL, an operation name and the member fixed at construction, and turns the reply into
 * the declared type with ContractHelper.Deserialize. Ids go out as plain decimal text, enums as
 * their ToString names, and whole objects or arrays through ContractHelper.Serialize. The two
 * name-existence checks pass 3 as the last ExecMethod argument, while the rest pass 1.
 */
using JSON.GTA.API.Contract.Enum;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace JSON.GTA.API.Contract
{
    public class BatchEditTempClient : IBatchEditTemp
    {
        private readonly MemberInfo _member;
        private readonly string _serviceUrl;
        public BatchEditTempClient(string serviceUrl, MemberInfo member)
        {
            // No separator is inserted, so the base URL needs its trailing slash.
            _serviceUrl = serviceUrl + "BatchEditTemp.ashx";
            _member = member;
        }
        public bool Delete(int id)
        {
            if (id <= 0)
            {
                throw new ArgumentOutOfRangeException("id");
            }

            var parameters = new NameValueCollection();
            // Concatenating with an empty string sends the id as decimal text, so 42 becomes "42",
            // unlike clients that run ids through Serialize.
            parameters["id"] = "" + id;
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "Delete", _member, parameters, 1));
        }

        public bool ExistName(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentOutOfRangeException("name");
            }

            var parameters = new NameValueCollection();
            parameters["name"] = name;
            // The blank-name check uses IsNullOrWhiteSpace, so a name made only of spaces is
            // rejected along with null and empty.
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "ExistName", _member, parameters, 3));
        }

        public List<BatchEditTemplateInfo> GetInfos()
        {
            // No arguments are needed, so null is passed in place of a parameter collection.
            return ContractHelper.Deserialize<List<BatchEditTemplateInfo>>(ContractHelper.ExecMethod(_serviceUrl, "GetInfos", _member, null, 1));
        }

        public bool Save(BatchEditTemplateInfo info)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }

            var parameters = new NameValueCollection();
            parameters["info"] = ContractHelper.Serialize(info);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "Save", _member, parameters, 1));
        }

        public bool UpdateName(int id, string name)
        {
            if (id <= 0)
            {
                // Both checks run before the collection is built, so a zero id or a blank name
                // never reaches the handler.
                throw new ArgumentNullException("id");
            }
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentNullException("name");
            }

            var parameters = new NameValueCollection();
            parameters["id"] = "" + id;
            parameters["name"] = name;
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "UpdateName", _member, parameters, 1));
        }

        public string GeneratePassword(int[] FilterInfoIds)
        {
            var parameters = new NameValueCollection();
            // The whole array is serialized into one value under the singular key FilterInfoId.
            parameters["FilterInfoId"] = ContractHelper.Serialize(FilterInfoIds);
            return ContractHelper.Deserialize<string>(ContractHelper.ExecMethod(_serviceUrl, "GeneratePassword", _member, parameters, 1));
        }

        public string GeneratePassword(int[] FilterInfoIds, ShareRecordType shareRecordType)
        {
            var parameters = new NameValueCollection();
            parameters["FilterInfoId"] = ContractHelper.Serialize(FilterInfoIds);
            parameters["ShareRecordType"] = shareRecordType.ToString();
            // This overload targets the separate remote operation GeneratePassword1 and adds the
            // share type as its enum name.
            return ContractHelper.Deserialize<string>(ContractHelper.ExecMethod(_serviceUrl, "GeneratePassword1", _member, parameters, 1));
        }

        public bool CopyByPassword(string password)
        {
            var parameters = new NameValueCollection();
            parameters["password"] = password;
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "CopyByPassword", _member, parameters, 1));
        }


        public List<BatchEditTemplateInfo> GetInfosByShopType(ShopType shopType)
        {
            // ShopType.All is refused here for listing, while ExistNameByShopType below accepts
            // any shop type, including All.
            if (shopType == ShopType.All)
            {
                throw new ArgumentNullException("shopType");
            }
            var parameters = new NameValueCollection();
            parameters["shopType"] = shopType.ToString();
            return ContractHelper.Deserialize<List<BatchEditTemplateInfo>>(ContractHelper.ExecMethod(_serviceUrl, "GetInfosByShopType", _member, parameters, 1));
        }

        public bool ExistNameByShopType(string name, ShopType shopType)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentNullException("name");
            }

            var parameters = new NameValueCollection();
            parameters["name"] = name;
            parameters["shopType"] = shopType.ToString();
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "ExistNameByShopType", _member, parameters, 3));
        }
    }
}
