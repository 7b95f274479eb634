/*
 * Client for the China Post logistics-number handler, covering accounts and the tracking numbers
 * attached to each account. Every method checks its arguments locally, converts ids, counts, flags
 * and enums with ToString and arrays or objects with ContractHelper.Serialize, then sends them
 * with ContractHelper.ExecMethod using the handler URL and member fixed at construction, and
 * deserializes the reply. The two query methods pass 3 as the last ExecMethod argument, and all
 * others pass 1. Limits enforced here are at most 50 numbers per delete and page sizes from 1 to
 * 50.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace JSON.GTA.API.Contract
{
    public class ChinaPostClinet:IChinaPost
    {
        private readonly MemberInfo _member;
        private readonly string _serviceUrl;
        public ChinaPostClinet(string serviceUrl, MemberInfo member)
        {
            // The handler name is appended directly, so the base URL must end with a slash.
            _serviceUrl = serviceUrl + "ChinaPost.ashx";
            _member = member;
        }

        public bool DeleteAccount(int accountId)
        {
            if (accountId <= 0) { throw new ArgumentOutOfRangeException("accountId"); }

            var parameters = new NameValueCollection();
            parameters["accountId"] = accountId.ToString();
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "DeleteAccount", _member, parameters, 1));
        }

        public bool DeleteAllNumbers(int accountId, ChinaPostNumberType numberType,bool isUsed)
        {
            if (accountId <= 0) { throw new ArgumentOutOfRangeException("accountId"); }
            // A true isUsed throws before any request, so the isUsed value actually sent is always
            // "False", the text bool.ToString gives for false.
            if (isUsed) { throw new ErrorMsgException("为了预防单号重复使用，禁止删除已使用的订单。"); }

            var parameters = new NameValueCollection();
            parameters["accountId"] = accountId.ToString();
            // The enum travels as its member name from ToString, not as its numeric value.
            parameters["numberType"] = numberType.ToString();
            parameters["isUsed"] = isUsed.ToString();
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "DeleteAllNumbers", _member, parameters, 1));
        }

        public bool DeleteTheNumbers(int accountId, string[] numberList)
        {
            if (accountId <= 0) { throw new ArgumentOutOfRangeException("accountId"); }
            if (numberList == null || numberList.Length == 0) { throw new ArgumentNullException("numberList"); }
            // A delete list must hold 1 to 50 numbers: 50 passes, 51 throws ErrorMsgException, and
            // null or empty throws ArgumentNullException.
            if (numberList.Length > 50) { throw new ErrorMsgException("单次操作的物流单号不能超过50个"); }

            var parameters = new NameValueCollection();
            parameters["accountId"] = accountId.ToString();
            parameters["numberList"] = ContractHelper.Serialize(numberList);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "DeleteTheNumbers", _member, parameters, 1));
        }

        public ChinaPostNumber GetLogisticsByNumber(int accountId, string number)
        {
            // The number is checked before the account id, so when both are bad the exception
            // names number.
            if (string.IsNullOrWhiteSpace(number)) { throw new ArgumentNullException("number"); }
            if (accountId <= 0) { throw new ArgumentNullException("accountId"); }

            var parameters = new NameValueCollection();
            parameters["accountId"] = accountId.ToString();
            parameters["number"] = number;
            return ContractHelper.Deserialize<ChinaPostNumber>(ContractHelper.ExecMethod(_serviceUrl, "GetLogisticsByNumber", _member, parameters, 1));
        }

        public List<ChinaPostAccount> QueryAccounts()
        {
            // No arguments are sent, so null stands in for the parameter collection.
            return ContractHelper.Deserialize<List<ChinaPostAccount>>(ContractHelper.ExecMethod(_serviceUrl, "QueryAccounts", _member, null, 3));
        }

        public ListResult<ChinaPostNumber> QueryNumbers(int accountId, ChinaPostNumberType numberType, bool isUsed, int pageIndex, int pageSize, string number = null)
        {
            if (accountId <= 0) { throw new ArgumentOutOfRangeException("accountId"); }
            if (pageIndex <= 0) { throw new ArgumentOutOfRangeException("pageIndex"); }
            // pageIndex starts at 1 and pageSize is capped at 50; a pageSize of 0 or 51 throws
            // before the request.
            if (pageSize <= 0 || pageSize > 50) { throw new ArgumentOutOfRangeException("pageSize"); }

            var parameters = new NameValueCollection();
            parameters["accountId"] = accountId.ToString();
            parameters["numberType"] = numberType.ToString();
            parameters["isUsed"] = isUsed.ToString();
            parameters["pageIndex"] = pageIndex.ToString();
            parameters["pageSize"] = pageSize.ToString();
            // The optional number filter is written even when null, so the key is present with a
            // null value.
            parameters["number"] = number;
            return ContractHelper.Deserialize<ListResult<ChinaPostNumber>>(ContractHelper.ExecMethod(_serviceUrl, "QueryNumbers", _member, parameters, 3));
        }

        public int InsertOrUpdateAccount(ChinaPostAccount account)
        {
            if (account == null) { throw new ArgumentNullException("account"); }

            var parameters = new NameValueCollection();
            parameters["account"] = ContractHelper.Serialize(account);
            return ContractHelper.Deserialize<int>(ContractHelper.ExecMethod(_serviceUrl, "InsertOrUpdateAccount", _member, parameters, 1));
        }

        public int UploadNumbers(int accountId, ChinaPostNumberType numberType, string[] numberList)
        {
            if (accountId <= 0) { throw new ArgumentOutOfRangeException("accountId"); }
            // Uploads only require a non-empty array here; there is no upper count limit like the
            // one in DeleteTheNumbers.
            if (numberList == null || numberList.Length == 0) { throw new ArgumentNullException("numberList"); }

            var parameters = new NameValueCollection();
            parameters["accountId"] = accountId.ToString();
            parameters["numberType"] = numberType.ToString();
            parameters["numberList"] = ContractHelper.Serialize(numberList);
            return ContractHelper.Deserialize<int>(ContractHelper.ExecMethod(_serviceUrl, "UploadNumbers", _member, parameters, 1));
        }

        public string[] UseNumbers(int accountId, ChinaPostNumberType numberType, string user, int useCount, Guid batchNumber)
        {
            if (accountId <= 0) { throw new ArgumentOutOfRangeException("accountId"); }
            if (string.IsNullOrWhiteSpace(user)) { throw new ArgumentNullException("user"); }
            if (useCount <= 0) { throw new ArgumentOutOfRangeException("useCount"); }
            // All four inputs are required, and Guid.Empty counts as missing and raises
            // ArgumentNullException.
            if (batchNumber == Guid.Empty) { throw new ArgumentNullException("batchNumber"); }

            var parameters = new NameValueCollection();
            parameters["accountId"] = accountId.ToString();
            parameters["numberType"] = numberType.ToString();
            parameters["user"] = user;
            parameters["useCount"] = useCount.ToString();
            // The batch Guid goes out in its default ToString form: 32 hex digits in
            // hyphen-separated groups.
            parameters["batchNumber"] = batchNumber.ToString();
            return ContractHelper.Deserialize<string[]>(ContractHelper.ExecMethod(_serviceUrl, "UseNumbers", _member, parameters, 1));
        }
    }
}
