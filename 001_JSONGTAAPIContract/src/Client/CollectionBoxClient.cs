/*
 * Client for a remote collection box handler. It saves captured product pages, runs queries, marks
 * imports and counts products per platform, and it also manages Alibaba member authorization
 * tokens. Every method builds a NameValueCollection of string fields and sends it through
 * ContractHelper.ExecMethod as a POST, along with its method name and the stored member. It then
 * deserializes the reply into the declared type. Complex arguments are serialized into a single
 * field, while ids and enums travel as text. Nothing is cached between calls, so the methods are
 * independent and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using JSON.GTA.API.Contract.Entity.Collection;
using JSON.GTA.API.Contract.Interface;

namespace JSON.GTA.API.Contract.Client
{
    public class CollectionBoxClient : ICollectionBox
    {
        /// <summary>
        /// The endpoint and member are set once in the constructor and read by every call, and no
        /// later code reassigns them.
        /// </summary>
        private string _serviceUrl;
        private MemberInfo _member;
        public CollectionBoxClient(string service, MemberInfo member)
        {
            // Because the handler name is concatenated directly, the base must end with a
            // separator for the path to be valid.
            _serviceUrl = service + "CollectionBox.ashx";
            _member = member;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">待删除商品id</param>
        /// <returns>是否删除成功</returns>
        public bool Delete(int id)
        {
            // Zero and negative ids are both rejected here, whereas the barcode client rejects
            // only zero.
            if (id <= 0)
            {
                throw new ArgumentNullException("id");
            }
            var dic = new NameValueCollection();
            dic["Id"] = id.ToString();
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "Delete", _member, dic, GertMethodType.Post));
        }


        /// <summary>
        /// 获取商品信息
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>商品信息</returns>
        public ProductInfo GetById(int id)
        {

            if (id <= 0)
            {
                throw new ArgumentNullException("id");
            }
            var dic = new NameValueCollection();
            dic["Id"] = id.ToString();
            // The reply is deserialized as ProductInfo, which extends the list item with
            // DetailJson.
            return ContractHelper.Deserialize<ProductInfo>(ContractHelper.ExecMethod(_serviceUrl, "GetById", _member, dic, GertMethodType.Post));

        }


        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="query">查询条件</param>
        /// <returns>商品列表</returns>
        public ListResult<ProductListInfo> GetList(QueryInfo query)
        {
            var dic = new NameValueCollection();
            // The query is not null-checked, so a null QueryInfo is passed to Serialize as is. The
            // reply is a paged ListResult of list items, not full ProductInfo objects.
            dic["QueryInfo"] = ContractHelper.Serialize<QueryInfo>(query);
            return ContractHelper.Deserialize<ListResult<ProductListInfo>>(ContractHelper.ExecMethod(_serviceUrl, "GetList", _member, dic, GertMethodType.Post));
        }

        /// <summary>
        /// 保存商品
        /// </summary>
        /// <param name="collectionInfo">信息</param>
        /// <returns>是否成功</returns>
        public bool Save(CollectionInfo collectionInfo)
        {
            if (collectionInfo == null)
            {
                throw new ArgumentNullException("collectionInfo");
            }
            var dic = new NameValueCollection();
            dic["CollectionInfo"] = ContractHelper.Serialize<CollectionInfo>(collectionInfo);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "Save", _member, dic, GertMethodType.Post));
        }


        /// <summary>
        /// 保存商品
        /// </summary>
        /// <param name="collectionInfo">信息</param>
        /// <returns>是否成功</returns>
        public bool SaveAlibaba(CollectionInfo collectionInfo)
        {
            if (collectionInfo == null)
            {
                throw new ArgumentNullException("collectionInfo");
            }
            var dic = new NameValueCollection();
            // Sends exactly the same payload as Save, and only the method name SaveAlibaba
            // differs, so the handler decides how the two are treated.
            dic["CollectionInfo"] = ContractHelper.Serialize<CollectionInfo>(collectionInfo);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "SaveAlibaba", _member, dic, GertMethodType.Post));
        }

        /// <summary>
        /// 商品是否已经采集过
        /// </summary>
        /// <param name="platFormType">平台</param>
        /// <param name="url">url</param>
        /// <returns>是否已经采集</returns>
        public bool Exists(PlatFormType platFormType, string url)
        {
            // A null or empty url throws, but a url of only spaces passes, since IsNullOrEmpty
            // does not trim.
            if (string.IsNullOrEmpty(url))
            {
                throw new ArgumentNullException("url");
            }
            var dic = new NameValueCollection();
            dic["Url"] = url;
            // Enum ToString yields the member name of a defined value rather than its number, so
            // the name is what gets sent.
            dic["PlatFormType"] = platFormType.ToString();
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "Exists", _member, dic, GertMethodType.Post));
        }

        /// <summary>
        /// 设置已导入
        /// </summary>
        /// <param name="shopId">导入到的店铺</param>
        /// <param name="collectionProductId">采集箱商品id</param>
        public bool SetImport(int shopId, int collectionProductId)
        {
            // Neither id is validated here, so zero or negative values reach the handler
            // unchanged.
            var dic = new NameValueCollection();
            dic["ShopId"] = shopId.ToString();
            // The collection box product id travels under the key ProductId, not under its
            // parameter name.
            dic["ProductId"] = collectionProductId.ToString();
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "SetImport", _member, dic, GertMethodType.Post));
        }

        /// <summary>
        /// 按平台分组统计采集箱data
        /// </summary>
        public List<GroupCountInfo> GetGroupCount()
        {
            var dic = new NameValueCollection();
            // An empty collection stands for a call without arguments.
            return ContractHelper.Deserialize<List<GroupCountInfo>>(ContractHelper.ExecMethod(_serviceUrl, "GetGroupCount", _member, dic, GertMethodType.Post));
        }

        /// <summary>
        /// 获取授权连接
        /// </summary>
        /// <returns></returns>
        public string GetAuthorizationUrl(string state)
        {
            var dic = new NameValueCollection();
            // state is forwarded without any check, and the reply is deserialized as a plain
            // string.
            dic["state"] = state;
            return ContractHelper.Deserialize<string>(ContractHelper.ExecMethod(_serviceUrl, "GetAuthorizationUrl", _member, dic, GertMethodType.Post));
        }
        /// <summary>
        /// 获取授权
        /// </summary>
        /// <param name="code">code</param>
        /// <returns></returns>
        public AlibabaMember GetAccessToken(string code)
        {
            var dic = new NameValueCollection();
            // The code is forwarded unchecked, and the reply is an AlibabaMember carrying the
            // tokens and their timeouts.
            dic["code"] = code;
            return ContractHelper.Deserialize<AlibabaMember>(ContractHelper.ExecMethod(_serviceUrl, "GetAccessToken", _member, dic, GertMethodType.Post));
        }

        /// <summary>
        ///通过刷新令牌获取授权
        /// </summary>
        /// <param name="refreshToken">refreshToken</param>
        /// <returns></returns>
        public AlibabaMember GetAccessTokenByRefreshtoken(string refreshToken)
        {
            var dic = new NameValueCollection();
            dic["refreshToken"] = refreshToken;
            // Differs from GetAccessToken only in sending a refresh token under refreshToken
            // instead of a code under code.
            return ContractHelper.Deserialize<AlibabaMember>(ContractHelper.ExecMethod(_serviceUrl, "GetAccessTokenByRefreshtoken", _member, dic, GertMethodType.Post));
        }

        /// <summary>
        /// 延期授权
        /// </summary>
        /// <param name="refreshToken">待延期的刷新</param>
        /// <param name="accessToken">有效的授权</param>
        /// <returns></returns>
        public AlibabaMember PostponeToken(string refreshToken, string accessToken)
        {
            var dic = new NameValueCollection();
            // Both tokens are sent in one request, and neither is checked for null or empty.
            dic["refreshToken"] = refreshToken;
            dic["accessToken"] = accessToken;
            return ContractHelper.Deserialize<AlibabaMember>(ContractHelper.ExecMethod(_serviceUrl, "PostponeToken", _member, dic, GertMethodType.Post));
        }
        /// <summary>
        /// 保存会员
        /// </summary>
        /// <param name="member">会员</param>
        /// <returns></returns>
        public bool SaveAliMember(AlibabaMember member)
        {
            var dic = new NameValueCollection();
            // member is not null-checked before serialization, either here or in UpdateAliMember.
            dic["member"] = ContractHelper.Serialize<AlibabaMember>(member);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "SaveAliMember", _member, dic, GertMethodType.Post));
        }

        /// <summary>
        /// 获取阿里巴巴平台所有会员列表
        /// </summary>
        /// <returns></returns>
        public AlibabaMember[] GetAlibabaMembers()
        {
            // Unlike GetGroupCount, this call passes null rather than an empty collection as the
            // parameter set.
            return ContractHelper.Deserialize<AlibabaMember[]>(ContractHelper.ExecMethod(_serviceUrl, "GetAlibabaMembers", _member, null, GertMethodType.Post));
        }

        /// <summary>
        /// 更新阿里巴巴会员
        /// </summary>
        /// <param name="member">会员</param>
        /// <returns></returns>
        public bool UpdateAliMember(AlibabaMember member)
        {
            var dic = new NameValueCollection();
            dic["member"] = ContractHelper.Serialize<AlibabaMember>(member);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "UpdateAliMember", _member, dic, GertMethodType.Post));
        }

        /// <summary>
        /// 删除会员
        /// </summary>
        /// <param name="aliId">会员id</param>
        /// <returns></returns>
        public bool DeleteAliMember(long aliId)
        {
            var dic = new NameValueCollection();
            // The long id is sent as its decimal text, so 123456789012 becomes "123456789012".
            dic["aliId"] = aliId.ToString();
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "DeleteAliMember", _member, dic, GertMethodType.Post));
        }

        /// <summary>
        /// 阿里巴巴平台授权
        /// </summary>
        /// <param name="code">code</param>
        /// <param name="aliId">会员id</param>
        /// <returns></returns>
        public string AlibabaAuthorization(string code, long aliId)
        {
            var dic = new NameValueCollection();
            dic["code"] = code;
            // Pairs the authorization code with the member id and returns the handler's reply as a
            // string.
            dic["aliId"] = aliId.ToString();
            return ContractHelper.Deserialize<string>(ContractHelper.ExecMethod(_serviceUrl, "AlibabaAuthorization", _member, dic, GertMethodType.Post));
        }


    }
}
