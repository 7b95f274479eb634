/*
 * Remote client for prohibited words and per-shop white words, posting to Prohibited.ashx. Every
 * method serializes or stringifies its arguments into named form fields. It then calls
 * ContractHelper.ExecMethod with the URL and MemberInfo fixed in the constructor and deserializes
 * the reply into a bool, a list or a ListResult. GetList, GetDeleteWords, GetWordsByGroups and
 * both white-word reads pass 3 as the last ExecMethod argument. The adding, deleting and
 * recovering calls pass 1.
 */
using JSON.GTA.API.Contract.Entity;
using JSON.GTA.API.Contract.Interface;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Reflection;

namespace JSON.GTA.API.Contract.Client
{
    public class ProhibitedClient : IProhibited
    {
        private readonly MemberInfo _member;
        // ReSharper disable once InconsistentNaming
        private readonly string _serviceUrl;

        /// <summary>
        /// The handler name is concatenated directly, so serviceUrl must end with a path separator.
        /// </summary>
        public ProhibitedClient(String serviceUrl, MemberInfo member)
        {
            _serviceUrl = serviceUrl + "Prohibited.ashx";
            _member = member;
        }

        /// <summary>
        /// A null array throws ArgumentOutOfRangeException rather than ArgumentNullException; an
        /// empty array is still sent to the handler.
        /// </summary>
        public bool AddProhibitedWords(string[] words)
        {
            if (words == null)
                throw new ArgumentOutOfRangeException("words");
            NameValueCollection parameter = new NameValueCollection();
            parameter["words"] = ContractHelper.Serialize(words);

            string response = ContractHelper.ExecMethod(_serviceUrl, "AddProhibitedWords", _member, parameter, 1);
            return ContractHelper.Deserialize<bool>(response);
        }

        /// <summary>
        /// Takes ShopWhiteWords items, while the white-word reads return ShopWords; the list is
        /// serialized whole into one "whiteWords" field.
        /// </summary>
        public bool AddWhiteWord(List<ShopWhiteWords> whiteWords)
        {
            if (whiteWords == null)
                throw new ArgumentOutOfRangeException("whiteWords");
            NameValueCollection parameter = new NameValueCollection();
            parameter["whiteWords"] = ContractHelper.Serialize(whiteWords);

            string response = ContractHelper.ExecMethod(_serviceUrl, "AddWhiteWord", _member, parameter, 1);
            return ContractHelper.Deserialize<bool>(response);
        }

        /// <summary>
        /// White words are removed by int ids, whereas DeleteWords and RecoverWords take long ids.
        /// </summary>
        public bool DeleteWhiteWordsByIds(List<int> ids)
        {
            if (ids == null)
                throw new ArgumentOutOfRangeException("ids");
            NameValueCollection parameter = new NameValueCollection();
            parameter["ids"] = ContractHelper.Serialize(ids);

            string response = ContractHelper.ExecMethod(_serviceUrl, "DeleteWhiteWordsByIds", _member, parameter, 1);
            return ContractHelper.Deserialize<bool>(response);
        }

        /// <summary>
        /// Shop ids of zero or below are rejected before the request; a valid id is sent as its
        /// decimal text.
        /// </summary>
        public bool DeleteWhiteWordsByShop(int shopId)
        {
            if (shopId <= 0)
                throw new ArgumentOutOfRangeException("shopId");
            NameValueCollection parameter = new NameValueCollection();
            parameter["shopId"] = shopId.ToString();

            string response = ContractHelper.ExecMethod(_serviceUrl, "DeleteWhiteWordsByShop", _member, parameter, 1);
            return ContractHelper.Deserialize<bool>(response);
        }

        public bool DeleteWords(List<long> ids)
        {
            if (ids == null)
                throw new ArgumentOutOfRangeException("ids");
            NameValueCollection parameter = new NameValueCollection();
            parameter["ids"] = ContractHelper.Serialize(ids);

            string response = ContractHelper.ExecMethod(_serviceUrl, "DeleteWords", _member, parameter, 1);
            return ContractHelper.Deserialize<bool>(response);
        }

        /// <summary>
        /// GetDeleteWords, GetList and GetWordsByGroups each send the same GetProhibitedRequest
        /// under the "request" key and differ only in the remote method name.
        /// </summary>
        public ListResult<ProhibitedWords> GetDeleteWords(GetProhibitedRequest request)
        {
            if (request == null)
                throw new ArgumentOutOfRangeException("request");
            NameValueCollection parameter = new NameValueCollection();
            parameter["request"] = ContractHelper.Serialize(request);

            string response = ContractHelper.ExecMethod(_serviceUrl, "GetDeleteWords", _member, parameter, 3);
            return ContractHelper.Deserialize<ListResult<ProhibitedWords>>(response);
        }

        public ListResult<ProhibitedWords> GetList(GetProhibitedRequest request)
        {
            if (request == null)
                throw new ArgumentOutOfRangeException("request");
            NameValueCollection parameter = new NameValueCollection();
            parameter["request"] = ContractHelper.Serialize(request);

            string response = ContractHelper.ExecMethod(_serviceUrl, "GetList", _member, parameter, 3);
            return ContractHelper.Deserialize<ListResult<ProhibitedWords>>(response);
        }

        /// <summary>
        /// The only method with no arguments; it passes null as the parameter collection.
        /// </summary>
        public List<ShopWords> GetWhiteWords()
        {
            string response = ContractHelper.ExecMethod(_serviceUrl, "GetWhiteWords", _member, null, 3);
            return ContractHelper.Deserialize<List<ShopWords>>(response);
        }

        /// <summary>
        /// Same shop-id rule as DeleteWhiteWordsByShop, but sent as a read with 3 as the last
        /// argument.
        /// </summary>
        public List<ShopWords> GetWhiteWordsByShop(int shopId)
        {
            if (shopId <= 0)
                throw new ArgumentOutOfRangeException("shopId");
            NameValueCollection parameter = new NameValueCollection();
            parameter["shopId"] = shopId.ToString();

            string response = ContractHelper.ExecMethod(_serviceUrl, "GetWhiteWordsByShop", _member, parameter, 3);
            return ContractHelper.Deserialize<List<ShopWords>>(response);
        }

        public ListResult<ProhibitedWords> GetWordsByGroups(GetProhibitedRequest request)
        {
            if (request == null)
                throw new ArgumentOutOfRangeException("request");
            NameValueCollection parameter = new NameValueCollection();
            parameter["request"] = ContractHelper.Serialize(request);

            string response = ContractHelper.ExecMethod(_serviceUrl, "GetWordsByGroups", _member, parameter, 3);
            return ContractHelper.Deserialize<ListResult<ProhibitedWords>>(response);
        }

        /// <summary>
        /// Posts the long ids under "ids", the same key DeleteWords uses, so only the remote method
        /// name selects recover or delete.
        /// </summary>
        public bool RecoverWords(List<long> ids)
        {
            if (ids == null)
                throw new ArgumentOutOfRangeException("ids");
            NameValueCollection parameter = new NameValueCollection();
            parameter["ids"] = ContractHelper.Serialize(ids);

            string response = ContractHelper.ExecMethod(_serviceUrl, "RecoverWords", _member, parameter, 1);
            return ContractHelper.Deserialize<bool>(response);
        }
    }
}
