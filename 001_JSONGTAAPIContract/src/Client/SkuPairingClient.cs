/*
 * Remote client for SKU pairing records on SkuPairingHandler.ashx. Each method takes one request
 * object and throws ArgumentOutOfRangeException when it is null. It serializes the object into a
 * form field named after the parameter, calls ContractHelper.ExecMethod with the stored URL and
 * MemberInfo, and deserializes the reply. Most local method names differ from the remote ones, so
 * the mapping is noted on each method.
 */
using System;
using System.Collections.Specialized;
using System.Reflection;
using JSON.GTA.API.Contract.Interface;
using JSON.GTA.API.Contract.Entity.SkuPairing;

namespace JSON.GTA.API.Contract.Client
{
    public class SkuPairingClient : ISkuPairing
    {
        // ReSharper disable once InconsistentNaming
        private readonly string _serviceUrl;

        private readonly MemberInfo _member;


        public SkuPairingClient(string serviceUrl, MemberInfo member)
        {
            _serviceUrl = serviceUrl + "SkuPairingHandler.ashx";
            _member = member;
        }

        /// <summary>
        /// Posted as remote method "Save", with the request under the "addNewRequest" key.
        /// </summary>
        public PlusResponse AddResponse(AddNewRequest addNewRequest)
        {
            if (addNewRequest == null) throw new ArgumentOutOfRangeException("addNewRequest");
            var parameter = new NameValueCollection();
            parameter["addNewRequest"] = ContractHelper.Serialize(addNewRequest);

            var response = ContractHelper.ExecMethod(_serviceUrl, "Save", _member, parameter, 1);
            return ContractHelper.Deserialize<PlusResponse>(response);
        }

        /// <summary>
        /// Posted as remote method "Delete"; the reply is read as ResponseBase&lt;bool&gt;.
        /// </summary>
        public ResponseBase<bool> DeleteSelected(DeleteSelectRequest deleteSelectRequest)
        {
            if (deleteSelectRequest == null) throw new ArgumentOutOfRangeException("deleteSelectRequest");
            var parameter = new NameValueCollection();
            parameter["deleteSelectRequest"] = ContractHelper.Serialize(deleteSelectRequest);

            var response = ContractHelper.ExecMethod(_serviceUrl, "Delete", _member, parameter, 1);
            return ContractHelper.Deserialize<ResponseBase<bool>>(response);
        }

        /// <summary>
        /// Posted as remote method "GetAll".
        /// </summary>
        public ExportAnyAll ExportAnyAll(ExportAnyAllRequest exportAnyAllRequest)
        {
            if (exportAnyAllRequest == null) throw new ArgumentOutOfRangeException("exportAnyAllRequest");
            var parameter = new NameValueCollection();
            parameter["exportAnyAllRequest"] = ContractHelper.Serialize(exportAnyAllRequest);

            var response = ContractHelper.ExecMethod(_serviceUrl, "GetAll", _member, parameter, 1);
            return ContractHelper.Deserialize<ExportAnyAll>(response);
        }

        /// <summary>
        /// Local and remote names match here: "GetListBySku".
        /// </summary>
        public SkuPairingModel GetListBySku(SkuModelRequest skuModelRequest)
        {
            if (skuModelRequest == null) throw new ArgumentOutOfRangeException("skuModelRequest");
            var parameter = new NameValueCollection();
            parameter["skuModelRequest"] = ContractHelper.Serialize(skuModelRequest);

            var response = ContractHelper.ExecMethod(_serviceUrl, "GetListBySku", _member, parameter, 1);
            return ContractHelper.Deserialize<SkuPairingModel>(response);
        }

        /// <summary>
        /// Posted as remote method "GetList", and the reply is deserialized into a PageResult.
        /// </summary>
        public PageResult ListPageGet(PageListRequest pageListRequest)
        {
            if (pageListRequest == null) throw new ArgumentOutOfRangeException("pageListRequest");
            var parameter = new NameValueCollection();
            parameter["pageListRequest"] = ContractHelper.Serialize(pageListRequest);

            var response = ContractHelper.ExecMethod(_serviceUrl, "GetList", _member, parameter, 1);
            return ContractHelper.Deserialize<PageResult>(response);
        }
    }
}
