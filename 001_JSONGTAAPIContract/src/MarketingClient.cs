/*
 * Implements IMarketing as a thin remote client. Each method packs its arguments as strings into a
 * NameValueCollection, calls ContractHelper.ExecMethod with the handler URL, a remote method name
 * and the stored member, and turns the StrResult it gets back into the declared return type
 * through ContractHelper.Deserialize. Scalar ids and paging values are sent as their ToString
 * text, while entity objects are first turned into text by ContractHelper.Serialize and sent under
 * the single key "entity". The instance keeps only the URL and member set in the constructor, so
 * calls share no other state and need no order. Some methods reject non-positive ids before any
 * call is made; the rest forward whatever they receive.
 */
using System.Collections.Generic;
using System;
using JSON.GTA.API.Contract.Interface;
using System.Collections.Specialized;
namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// One instance is bound to one handler address and one member for its whole life. Nothing is
    /// cached, and each method makes exactly one ExecMethod call.
    /// </summary>
    public class MarketingClient : IMarketing
    {
        /// <summary>
        /// Full handler address, built once in the constructor and reused by every method.
        /// </summary>
        readonly string _serviceUrl;
        /// <summary>
        /// Passed unchanged to every ExecMethod call alongside the request data, and never read or
        /// altered in this class.
        /// </summary>
        readonly MemberInfo _member;

        /// <summary>
        /// Neither argument is checked here, and memberInfo is stored as given.
        /// </summary>
        public MarketingClient(string serviceUrl, MemberInfo memberInfo)
        {
            _member = memberInfo;
            // This is plain concatenation with no separator check. A base of "base/" gives
            // "base/MarketingHandler.ashx", but "base" gives "baseMarketingHandler.ashx", so
            // callers must supply the trailing slash. A null serviceUrl concatenates as empty,
            // leaving only the handler name.
            _serviceUrl= serviceUrl + "MarketingHandler.ashx";
       
        }

        /// <summary>
        /// Returns the remote side's boolean answer. An id of zero or below is refused locally, so
        /// DelModule(0) throws and nothing is sent.
        /// </summary>
        public bool DelModule(long Id)
        {
            if (Id <= 0)
            {
                // The guard throws ArgumentNullException carrying the parameter name "Id" for any
                // value at or below zero, not only for missing input.
                throw new ArgumentNullException("Id");
            }
            // A fresh collection per call, so no keys from an earlier request can carry over.
            NameValueCollection data = new NameValueCollection();
            data["Id"] = Id.ToString();
            // The string "DelModule" selects the remote operation. It must match the handler's
            // name for it, which need not equal the C# method name, as the overloads further down
            // show.
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "DelModule", _member, data);
            // The StrResult is read as a Boolean. The outcome for a malformed or failed result
            // depends entirely on ContractHelper.Deserialize.
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// Same shape as DelModule, but uses the remote name "DelProduct".
        /// </summary>
        public bool DelProduct(long Id)
        {
            if (Id <= 0)
            {
                throw new ArgumentNullException("Id");
            }
            NameValueCollection data = new NameValueCollection();
            data["Id"] = Id.ToString();
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "DelProduct", _member, data);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// Same shape as DelModule, but uses the remote name "DelProductStyle".
        /// </summary>
        public bool DelProductStyle(long Id)
        {
            if (Id <= 0)
            {
                throw new ArgumentNullException("Id");
            }
            NameValueCollection data = new NameValueCollection();
            data["Id"] = Id.ToString();
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "DelProductStyle", _member, data);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// marketingID is checked before productID, so a call of (0, 0) reports marketingID. Both
        /// ids are sent under their own keys.
        /// </summary>
        public bool DelProductRelation(long marketingID, long productID)
        {
            if (marketingID <= 0)
            {
                throw new ArgumentNullException("marketingID");
            }
            if (productID <= 0)
            {
                throw new ArgumentNullException("productID");
            }
            NameValueCollection data = new NameValueCollection();
            data["marketingID"] = marketingID.ToString();
            data["productID"] = productID.ToString();
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "DelProductRelation", _member, data);
            return ContractHelper.Deserialize<Boolean>(result);
        }
        /// <summary>
        /// This overload sends "DelProductRelation1" rather than reusing "DelProductRelation",
        /// because the remote operation is picked only by the name string and overloads cannot be
        /// told apart by it. Only productID goes in the data.
        /// </summary>
        public bool DelProductRelation(long productID)
        {
            if (productID <= 0)
            {
                throw new ArgumentNullException("productID");
            }
            NameValueCollection data = new NameValueCollection();
            data["productID"] = productID.ToString();
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "DelProductRelation1", _member, data);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// shopId defaults to 0 and is forwarded without a check, so calling with no argument sends
        /// "0".
        /// </summary>
        public List<MarketingModule> GetModuleList(int shopId = 0)
        {
            NameValueCollection data = new NameValueCollection();
            data["shopId"] = shopId.ToString();
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "GetModuleList", _member, data);
            return ContractHelper.Deserialize<List<MarketingModule>>(result);
        }

        /// <summary>
        /// ModuleId must be above zero. GetProductList(0) throws before any request is made.
        /// </summary>
        public List<MarketingProduct> GetProductList(long ModuleId)
        {
            if (ModuleId <= 0)
            {
                throw new ArgumentNullException("ModuleId");
            }
            NameValueCollection data = new NameValueCollection();
            data["ModuleId"] = ModuleId.ToString();
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "GetProductList", _member, data);
            return ContractHelper.Deserialize<List<MarketingProduct>>(result);
        }

        /// <summary>
        /// The exception names "ModuleId" even though the parameter is moduleId. The key sent is
        /// also "ModuleId", the same key GetProductList uses.
        /// </summary>
        public List<MarketingModuleProductRelation> GetProductRelation(long moduleId)
        {
            if (moduleId <= 0)
            {
                throw new ArgumentNullException("ModuleId");
            }
            NameValueCollection data = new NameValueCollection();
            data["ModuleId"] = moduleId.ToString();
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "GetProductRelation", _member, data);
            return ContractHelper.Deserialize<List<MarketingModuleProductRelation>>(result);
        }

        /// <summary>
        /// Takes no arguments. An empty collection is still passed, so ExecMethod receives a data
        /// object on every call in this class.
        /// </summary>
        public List<MarketingProductStyle> GetProductStyleList()
        {
            NameValueCollection data = new NameValueCollection();
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "GetProductStyleList", _member, data);
            return ContractHelper.Deserialize<List<MarketingProductStyle>>(result);
        }

        /// <summary>
        /// The paging values and moduleId are not checked, so zero or negative values are sent as
        /// text, e.g. pageIndex 0 becomes "0". The key here is "moduleId" in lower camel case,
        /// unlike "ModuleId" in GetProductList.
        /// </summary>
        public ListResult<MarketingModuleProductRelation> GetProductRelationList(int pageIndex, int pageSize, int moduleId)
        {
            NameValueCollection data = new NameValueCollection();
            data["pageIndex"] = pageIndex.ToString();
            data["pageSize"] = pageSize.ToString();
            data["moduleId"] = moduleId.ToString();
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "GetProductRelationList", _member, data);
            // The result is a ListResult wrapper rather than a plain List, unlike the unpaged
            // getters.
            return ContractHelper.Deserialize<ListResult<MarketingModuleProductRelation>>(result);
        }

        /// <summary>
        /// Takes the same shopId as GetMarketingModuleList but has no paging, and its result is a
        /// plain List.
        /// </summary>
        public List<MarketingModuleBaseInfo> GetMarketingModuleList2(int shopId)
        {
            NameValueCollection data = new NameValueCollection();
            data["shopId"] = shopId.ToString();
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "GetMarketingModuleList2", _member, data);
            return ContractHelper.Deserialize< List<MarketingModuleBaseInfo>>(result);
        }

        /// <summary>
        /// None of the three values is validated. Each is sent as its decimal text under the key
        /// spelled exactly as shown.
        /// </summary>
        public ListResult<MarketingModuleBaseInfo> GetMarketingModuleList(int pageIndex, int pageSize, int shopId)
        {
            NameValueCollection data = new NameValueCollection();
            data["pageIndex"] = pageIndex.ToString();
            data["pageSize"] = pageSize.ToString();
            data["shopId"] = shopId.ToString();
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "GetMarketingModuleList", _member, data);
            return ContractHelper.Deserialize<ListResult<MarketingModuleBaseInfo>>(result);
        }

        /// <summary>
        /// MarketingID is not validated, unlike in the delete methods, so any long, including 0,
        /// reaches the remote side.
        /// </summary>
        public MarketingModuleDetail GetMarketingModuleDetail(long MarketingID)
        {
            NameValueCollection data = new NameValueCollection();
            data["MarketingID"] = MarketingID.ToString();
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "GetMarketingModuleDetail", _member, data);
            return ContractHelper.Deserialize<MarketingModuleDetail>(result);
        }

        /// <summary>
        /// The entity travels as serialized text under "entity". The answer is read as an Int64.
        /// </summary>
        public Int64 AddProduct(MarketingProduct entity)
        {
            NameValueCollection data = new NameValueCollection();
            // The type argument is fixed to the declared parameter type, so the text follows that
            // type's shape even if a derived instance is passed.
            data["entity"] = ContractHelper.Serialize<MarketingProduct>(entity);
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "AddProduct", _member, data);
            return ContractHelper.Deserialize<Int64>(result);
        }

        /// <summary>
        /// Same flow as AddProduct for a MarketingModule. The Int64 answer is read straight from
        /// the result.
        /// </summary>
        public Int64 AddModule(MarketingModule entity)
        {
            NameValueCollection data = new NameValueCollection();
            data["entity"] = ContractHelper.Serialize<MarketingModule>(entity);
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "AddModule", _member, data);
            return ContractHelper.Deserialize<Int64>(result);
        }

        /// <summary>
        /// Same flow as AddProduct for a MarketingProductStyle.
        /// </summary>
        public Int64 AddProductStyle(MarketingProductStyle entity)
        {
            NameValueCollection data = new NameValueCollection();
            data["entity"] = ContractHelper.Serialize<MarketingProductStyle>(entity);
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "AddProductStyle", _member, data);
            return ContractHelper.Deserialize<Int64>(result);
        }

        /// <summary>
        /// Unlike AddProduct and AddModule, this add method reads its answer as a Boolean, not an
        /// Int64.
        /// </summary>
        public bool AddProductRelation(MarketingModuleProductRelation entity)
        {
            NameValueCollection data = new NameValueCollection();
            data["entity"] = ContractHelper.Serialize<MarketingModuleProductRelation>(entity);
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "AddProductRelation", _member, data);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// The update methods send data under the same "entity" key as the add methods, so the
        /// method name string is the only thing that differs in the request.
        /// </summary>
        public bool UpdateProduct(MarketingProduct entity)
        {
            NameValueCollection data = new NameValueCollection();
            data["entity"] = ContractHelper.Serialize<MarketingProduct>(entity);
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "UpdateProduct", _member, data);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// Serializes a MarketingModule and returns the Boolean read from the answer.
        /// </summary>
        public bool UpdateModule(MarketingModule entity)
        {
            NameValueCollection data = new NameValueCollection();
            data["entity"] = ContractHelper.Serialize<MarketingModule>(entity);
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "UpdateModule", _member, data);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// Serializes a MarketingProductStyle and returns the Boolean read from the answer.
        /// </summary>
        public bool UpdateProductStyle(MarketingProductStyle entity)
        {
            NameValueCollection data = new NameValueCollection();
            data["entity"] = ContractHelper.Serialize<MarketingProductStyle>(entity);
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "UpdateProductStyle", _member, data);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// The parameter is named productRelation, but it is still sent under the key "entity".
        /// </summary>
        public bool UpdateProductRelation(MarketingModuleProductRelation productRelation)
        {
            NameValueCollection data = new NameValueCollection();
            data["entity"] = ContractHelper.Serialize<MarketingModuleProductRelation>(productRelation);
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "UpdateProductRelation", _member, data);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// The detail object returned by GetMarketingModuleDetail can be sent back here after
        /// serialization.
        /// </summary>
        public bool UpdateMarketingModuleDetail(MarketingModuleDetail entity)
        {
            NameValueCollection data = new NameValueCollection();
            data["entity"] = ContractHelper.Serialize<MarketingModuleDetail>(entity);
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "UpdateMarketingModuleDetail", _member, data);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// Reads its answer as a Boolean, like its update counterpart and unlike the
        /// Int64-returning add methods.
        /// </summary>
        public bool AddMarketingModuleDetail(MarketingModuleDetail entity)
        {
            NameValueCollection data = new NameValueCollection();
            data["entity"] = ContractHelper.Serialize<MarketingModuleDetail>(entity);
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "AddMarketingModuleDetail", _member, data);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// Takes no arguments, like GetProductStyleList, and passes an empty collection.
        /// </summary>
        public List<MarketingModuleStyle> GetModuleStyleList()
        {
            NameValueCollection data = new NameValueCollection();
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "GetModuleStyleList", _member, data);
            return ContractHelper.Deserialize<List<MarketingModuleStyle>>(result);
        }

        /// <summary>
        /// dataTemplateKey is put in the data as given, with no null or empty check, so whatever
        /// the caller passes is what ExecMethod receives.
        /// </summary>
        public bool UpdateModuleStyleCount(string dataTemplateKey)
        {
            NameValueCollection data = new NameValueCollection();
            data["dataTemplateKey"] = dataTemplateKey;
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "UpdateModuleStyleCount", _member, data);
            return ContractHelper.Deserialize<Boolean>(result);
        }


        /// <summary>
        /// The methods from here on follow the same patterns as those above, but with their own
        /// remote names and the New entity types.
        /// </summary>
        public List<MarketingModuleNew> GetModuleListNew(int shopId)
        {
            NameValueCollection data = new NameValueCollection();
            data["shopId"] = shopId.ToString();
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "GetModuleListNew", _member, data);
            return ContractHelper.Deserialize<List<MarketingModuleNew>>(result);
        }

        /// <summary>
        /// Same guard as GetProductList: ModuleId must be above zero.
        /// </summary>
        public List<MarketingProductNew> GetProductListNew(long ModuleId)
        {
            if (ModuleId <= 0)
            {
                throw new ArgumentNullException("ModuleId");
            }
            NameValueCollection data = new NameValueCollection();
            data["ModuleId"] = ModuleId.ToString();
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "GetProductListNew", _member, data);
            return ContractHelper.Deserialize<List<MarketingProductNew>>(result);
        }

        /// <summary>
        /// Sends the key "ModuleId" and names "ModuleId" in the exception. It returns the same
        /// relation type as GetProductRelation.
        /// </summary>
        public List<MarketingModuleProductRelation> GetProductRelationNew(long moduleId)
        {
            if (moduleId <= 0)
            {
                throw new ArgumentNullException("ModuleId");
            }
            NameValueCollection data = new NameValueCollection();
            data["ModuleId"] = moduleId.ToString();
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "GetProductRelationNew", _member, data);
            return ContractHelper.Deserialize<List<MarketingModuleProductRelation>>(result);
        }

        /// <summary>
        /// Same guard and flow as DelModule, but uses the remote name "DelModuleNew".
        /// </summary>
        public bool DelModuleNew(long Id)
        {
            if (Id <= 0)
            {
                throw new ArgumentNullException("Id");
            }
            NameValueCollection data = new NameValueCollection();
            data["Id"] = Id.ToString();
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "DelModuleNew", _member, data);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// Same guard and flow as DelProduct, but uses the remote name "DelProductNew".
        /// </summary>
        public bool DelProductNew(long Id)
        {
            if (Id <= 0)
            {
                throw new ArgumentNullException("Id");
            }
            NameValueCollection data = new NameValueCollection();
            data["Id"] = Id.ToString();
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "DelProductNew", _member, data);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// The three DelProductRelationNew overloads send three different remote names:
        /// "DelProductRelationNew", "DelProductRelationNew1" and "DelProductRelationNew2". Changing
        /// one name string changes which remote operation runs.
        /// </summary>
        public bool DelProductRelationNew(long productID)
        {
            if (productID <= 0)
            {
                throw new ArgumentNullException("productID");
            }
            NameValueCollection data = new NameValueCollection();
            data["productID"] = productID.ToString();
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "DelProductRelationNew", _member, data);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        public bool DelProductRelationNew(long marketingID, long productID)
        {
            // productID is checked before marketingID here, the reverse of DelProductRelation, so
            // a call of (0, 0) reports productID.
            if (productID <= 0)
            {
                throw new ArgumentNullException("productID");
            }
            if (marketingID <= 0)
            {
                throw new ArgumentNullException("marketingID");
            }
            NameValueCollection data = new NameValueCollection();
            data["marketingID"] = marketingID.ToString();
            data["productID"] = productID.ToString();
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "DelProductRelationNew1", _member, data);
            return ContractHelper.Deserialize<Boolean>(result);
        }
        /// <summary>
        /// Keyed by shop instead of marketing id. Because shopId of zero or below is refused, the 0
        /// that GetModuleList sends by default is not accepted here.
        /// </summary>
        public bool DelProductRelationNew(int shopId, long productID)
        {
            if (productID <= 0)
            {
                throw new ArgumentNullException("productID");
            }
            // This check runs after the productID check, so a call of (0, 0) reports productID.
            if (shopId <= 0)
            {
                throw new ArgumentNullException("shopId");
            }
            NameValueCollection data = new NameValueCollection();
            data["shopId"] = shopId.ToString();
            data["productID"] = productID.ToString();
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "DelProductRelationNew2", _member, data);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// Serializes a MarketingProductNew and reads an Int64 from the answer, like AddProduct.
        /// </summary>
        public Int64 AddProductNew(MarketingProductNew entity)
        {
            NameValueCollection data = new NameValueCollection();
            data["entity"] = ContractHelper.Serialize<MarketingProductNew>(entity);
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "AddProductNew", _member, data);
            return ContractHelper.Deserialize<Int64>(result);
        }

        /// <summary>
        /// Serializes a MarketingModuleNew and reads an Int64 from the answer, like AddModule.
        /// </summary>
        public Int64 AddModuleNew(MarketingModuleNew entity)
        {
            NameValueCollection data = new NameValueCollection();
            data["entity"] = ContractHelper.Serialize<MarketingModuleNew>(entity);
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "AddModuleNew", _member, data);
            return ContractHelper.Deserialize<Int64>(result);
        }

        /// <summary>
        /// Takes the same relation type as AddProductRelation, so only the remote name tells the
        /// two apart.
        /// </summary>
        public bool AddProductRelationNew(MarketingModuleProductRelation entity)
        {
            NameValueCollection data = new NameValueCollection();
            data["entity"] = ContractHelper.Serialize<MarketingModuleProductRelation>(entity);
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "AddProductRelationNew", _member, data);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// Same flow as UpdateProduct, but for a MarketingProductNew.
        /// </summary>
        public bool UpdateProductNew(MarketingProductNew entity)
        {
            NameValueCollection data = new NameValueCollection();
            data["entity"] = ContractHelper.Serialize<MarketingProductNew>(entity);
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "UpdateProductNew", _member, data);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// Same flow as UpdateModule, but for a MarketingModuleNew.
        /// </summary>
        public bool UpdateModuleNew(MarketingModuleNew entity)
        {
            NameValueCollection data = new NameValueCollection();
            data["entity"] = ContractHelper.Serialize<MarketingModuleNew>(entity);
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "UpdateModuleNew", _member, data);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// Sends the same relation type and key as UpdateProductRelation, under its own remote
        /// name.
        /// </summary>
        public bool UpdateProductRelationNew(MarketingModuleProductRelation entity)
        {
            NameValueCollection data = new NameValueCollection();
            data["entity"] = ContractHelper.Serialize<MarketingModuleProductRelation>(entity);
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "UpdateProductRelationNew", _member, data);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// JosnContent is sent as-is under the key "JosnContent", which the remote side must use
        /// with that exact spelling. Id is an int here, unlike the long ids elsewhere, and it is
        /// not checked.
        /// </summary>
        public bool UpdateModuleStyle(string JosnContent, int Id)
        {
            NameValueCollection data = new NameValueCollection();
            data["JosnContent"] = JosnContent;
            data["Id"] = Id.ToString();
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "UpdateModuleStyle", _member, data);
            return ContractHelper.Deserialize<Boolean>(result);
        }

        /// <summary>
        /// Two strings and an Id, each under a key spelled exactly like its parameter, including
        /// "fristJsonContent". None of them is checked before sending.
        /// </summary>
        public bool UpdateFristModuleStyle(string fristJsonContent, string firstDescribeJsonContent, int Id)
        {
            NameValueCollection data = new NameValueCollection();
            data["fristJsonContent"] = fristJsonContent;
            data["firstDescribeJsonContent"] = firstDescribeJsonContent;
            data["Id"] = Id.ToString();
            // The remote name "UpdateFristModuleStyle" is passed exactly as written, so it must
            // match the handler's spelling.
            JSON.GTA.API.Contract.StrResult result = ContractHelper.ExecMethod(_serviceUrl, "UpdateFristModuleStyle", _member, data);
            return ContractHelper.Deserialize<Boolean>(result);
        }
    }

}
