/*
 * Client for the error-help handler, which reads, lists, saves, updates and deletes ErrorHelp
 * entries and records LazadaErrorInfo. Every method validates its arguments, fills a
 * NameValueCollection, calls ContractHelper.ExecMethod with the handler URL, operation name and
 * the member fixed at construction, and then deserializes the reply. All ErrorHelp calls pass 3 as
 * the final ExecMethod argument; only SaveLazadaError passes 1.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace JSON.GTA.API.Contract
{
    public class GTAErrorHelpClient : IGTAErrorHelp
    {
        private readonly MemberInfo _member;
        private readonly string _serviceUrl;
        public GTAErrorHelpClient(string serviceUrl, MemberInfo member)
        {
            // The handler name is appended without a separator, so the base URL must end in a
            // slash.
            _serviceUrl = serviceUrl + "ErrorHelpHandle.ashx";
            _member = member;
        }

        public bool DeleteErrorHelp(int errorId)
        {
            // Ids of zero or below are refused locally, raising ArgumentNullException rather than
            // an out-of-range error.
            if (errorId <= 0)
            {
                throw new ArgumentNullException("errorId");
            }

            var parameters = new NameValueCollection();
            parameters["errorId"] = errorId.ToString();

            return ContractHelper.Deserialize<bool>(
                ContractHelper.ExecMethod(_serviceUrl, "DeleteErrorHelp", _member,
                    parameters, 3));
        }

        public ErrorHelp GetErrorHelp(int errorId)
        {
            if (errorId <= 0)
            {
                throw new ArgumentNullException("errorId");
            }

            var parameters = new NameValueCollection();
            parameters["errorId"] = errorId.ToString();

            // This uses the same validation as DeleteErrorHelp, but the reply text is deserialized
            // into a single ErrorHelp.
            return ContractHelper.Deserialize<ErrorHelp>(
                ContractHelper.ExecMethod(_serviceUrl, "GetErrorHelp", _member,
                    parameters, 3));
        }

        public ListResult<ErrorHelp> GetErrorHelpList(int pageIndex, int pageSize, string inquire = null)
        {
            // pageIndex and pageSize must each be at least 1; unlike the China Post query, there
            // is no upper page-size bound here.
            if (pageIndex<=0)
            {
                throw new ArgumentNullException("pageIndex");
            }
            if (pageSize <= 0)
            {
                throw new ArgumentNullException("pageSize");
            }

            var parameters = new NameValueCollection();
            parameters["pageIndex"] = pageIndex.ToString();
            parameters["pageSize"] = pageSize.ToString();
            // The optional inquire filter is written even when null, so the key exists with a null
            // value.
            parameters["inquire"] = inquire;

            return ContractHelper.Deserialize<ListResult<ErrorHelp>>(
                ContractHelper.ExecMethod(_serviceUrl, "GetErrorHelpList", _member,
                    parameters, 3));
        }

        public List<ErrorHelp> GetPlatformErrorHelp(string ApiName ,string ErrorCode)
        {
            // Both lookup keys must be non-blank, and whitespace-only values count as missing.
            if (string.IsNullOrWhiteSpace(ApiName))
            {
                throw new ArgumentNullException("ApiName");
            }
            if (string.IsNullOrWhiteSpace(ErrorCode))
            {
                throw new ArgumentNullException("ErrorCode");
            }

            var parameters = new NameValueCollection();
            parameters["ApiName"] = ApiName;
            parameters["ErrorCode"] = ErrorCode;

            return ContractHelper.Deserialize<List<ErrorHelp>>(
                ContractHelper.ExecMethod(_serviceUrl, "GetPlatformErrorHelp", _member,
                    parameters, 3));
        }

        public bool SaveErrorHelp(ErrorHelp errorHelp)
        {
            if (errorHelp ==null)
            {
                throw new ArgumentNullException("errorHelp");
            }

            var parameters = new NameValueCollection();
            // The whole entry is serialized into a single errorHelp value; Save and Update send
            // the same shape and differ only by operation name.
            parameters["errorHelp"] = ContractHelper.Serialize(errorHelp);

            return ContractHelper.Deserialize<bool>(
                ContractHelper.ExecMethod(_serviceUrl, "SaveErrorHelp", _member,
                    parameters, 3));
        }

        public bool UpdateErrorHelp(ErrorHelp errorHelp)
        {
            if (errorHelp == null)
            {
                throw new ArgumentNullException("errorHelp");
            }

            var parameters = new NameValueCollection();
            parameters["errorHelp"] = ContractHelper.Serialize(errorHelp);

            return ContractHelper.Deserialize<bool>(
                ContractHelper.ExecMethod(_serviceUrl, "UpdateErrorHelp", _member,
                    parameters, 3));
        }

        public bool SaveLazadaError(LazadaErrorInfo info)
        {
            // A null info object is rejected before serialization.
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }

            var parameters = new NameValueCollection();
            parameters["info"] = ContractHelper.Serialize(info);

            return ContractHelper.Deserialize<bool>(
                ContractHelper.ExecMethod(_serviceUrl, "SaveLazadaError", _member,
                    parameters, 1));
        }
    }
}
