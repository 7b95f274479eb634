/*
 * Wraps remote product operations behind IProduct, with every public method a thin client for one
 * server-side operation on the product handler. Each method follows the same path: check its
 * arguments and throw before any request is built, put them into a NameValueCollection as strings,
 * and pass that collection to ContractHelper.ExecMethod. The call also carries the handler URL,
 * the operation name and the member given at construction. The JSON reply is then turned into the
 * declared return type with ContractHelper.Deserialize. Simple values go through ToString, while
 * objects, arrays and lists are serialized whole into one parameter. The Product_TEMP region needs
 * an order of calls: get a batch id, insert products under it, then update that batch.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 产品操作客户端
    /// </summary>
    public class ProductClient : IProduct
    {
        /// <summary>
        /// Set once in the constructor and passed unchanged into every ExecMethod call. It is
        /// protected so a derived client can make calls as the same member.
        /// </summary>
        protected readonly MemberInfo _member;
        /// <summary>
        /// Holds the complete handler address built in the constructor. Every method posts to this
        /// one address and tells operations apart only by the operation-name string.
        /// </summary>
        protected readonly String _serviceUrl;

        /// <summary>
        /// 构造一个产品操作客户端
        /// </summary>
        /// <param name="serviceUrl">API服务器地址</param>
        /// <param name="member">调用成员</param>
        public ProductClient(string serviceUrl, MemberInfo member)
        {
            // The handler file name is appended by plain concatenation with no separator, so the
            // base address must already end with a slash. For example, a base ending in "/api/"
            // gives "/api/ProductHandle.ashx", while one ending in "/api" would give
            // "/apiProductHandle.ashx".
            _serviceUrl = serviceUrl + "ProductHandle.ashx";
            _member = member;
        }

        /// <summary>
        /// 上传Shopee的产品扩展信息
        /// 本方法上传的数据以产品ID为关联
        /// 它并不保证此产品ID与指定的店铺的关系，它不验证该产品是否属于该店铺
        /// 如果指定的店铺已存在此产品的毛利等信息，则先删除原有信息
        /// </summary>
        /// <param name="shopId">店铺ID</param>
        /// <param name="customProduct">产品扩展信息对象</param>
        /// <returns>成功或失败</returns>
        public bool UploadShopeeCustom(int shopId, ShopeeProductCustom customProduct)
        {
            // Zero and negative shop ids are rejected locally, so an unset int id never reaches
            // the server.
            if (shopId <= 0)
                throw new ArgumentOutOfRangeException("shopId");
            if (customProduct == null)
                throw new ArgumentNullException("customProduct");
            var param = new NameValueCollection();
            param["shopId"] = shopId.ToString();
            // The whole Shopee extension object travels as one serialized string under the key
            // "customProduct". The server side has to read that exact key name.
            param["customProduct"] = ContractHelper.Serialize(customProduct);
            // The operation name must match the server operation exactly, because the URL is the
            // same for every method in this class.
            var json = ContractHelper.ExecMethod(_serviceUrl, "UploadShopeeCustom", _member, param, 1);
            // The reply JSON is read as a bool, so the server's answer to the upload comes back as
            // true or false.
            return ContractHelper.Deserialize<bool>(json);
        }

       /// <summary>
       /// 获取Shopee的产品扩展信息
       /// </summary>
       /// <param name="shopId">店铺的Id</param>
       /// <param name="productId">Product的Id</param>
       /// <returns>Shopee的产品扩展信息</returns>
        public ShopeeProductCustom GetShopeeCustom(int shopId, long productId) {
            // Both ids must be positive. Either check throws before any network call is made.
            if (shopId <= 0)
                throw new ArgumentOutOfRangeException("shopId");
            if (productId <= 0)
                throw new ArgumentOutOfRangeException("productId");
            var param = new NameValueCollection();
            param["shopId"] = shopId.ToString();
            param["productId"] = productId.ToString();
            var json = ContractHelper.ExecMethod(_serviceUrl, "GetShopeeCustom", _member, param, 1);
            // The reply is read into a ShopeeProductCustom, the same type that UploadShopeeCustom
            // sends.
            return ContractHelper.Deserialize<ShopeeProductCustom>(json);
        }


        /// <summary>
        /// 上传产品扩展信息
        /// 本方法上传的数据以产品ID为关联
        /// 它并不保证此产品ID与指定的店铺的关系，它不验证该产品是否属于该店铺
        /// 如果指定的店铺已存在此产品的毛利等信息，则先删除原有信息
        /// </summary>
        /// <param name="shopId">店铺ID</param>
        /// <param name="customProduct">产品扩展信息对象</param>
        /// <returns>成功或失败</returns>
        public bool UploadCustom(int shopId, ProductCustom customProduct)
        {
            if (shopId <= 0)
                throw new ArgumentOutOfRangeException("shopId");
            if (customProduct == null)
                throw new ArgumentNullException("customProduct");
            var param = new NameValueCollection();
            param["shopId"] = shopId.ToString();
            // Uses the same "customProduct" key as the Shopee upload, but the value here is a
            // serialized ProductCustom, and it goes to a different operation.
            param["customProduct"] = ContractHelper.Serialize(customProduct);
            var json = ContractHelper.ExecMethod(_serviceUrl, "UploadCustom", _member, param, 1);
            return ContractHelper.Deserialize<bool>(json);
        }

        ///<summary>
        /// 查询单一的产品扩展信息
        ///</summary>
        ///<param name="shopId">查询产品的店铺ID</param>
        ///<param name="productId">查询产品的ID</param>

        public ProductCustom GetCustom(int shopId, long productId) {
            if (shopId <= 0)
                throw new ArgumentOutOfRangeException("shopId");
            if (productId <= 0)
                throw new ArgumentOutOfRangeException("productId");
            NameValueCollection param = new NameValueCollection();
            param["shopId"] = shopId.ToString();
            param["productId"] = productId.ToString();
            // Sends the same shop and product pair as GetShopeeCustom, but to the "GetCustom"
            // operation, and reads the reply as a ProductCustom.
            String json = ContractHelper.ExecMethod(_serviceUrl, "GetCustom", _member, param, 1);
            return ContractHelper.Deserialize<ProductCustom>(json);
        }


        /// <summary>
        /// Sends exactly the same parameters as GetCustom. The only difference on the client side
        /// is the operation name, so what the reply leaves out is decided by the server.
        /// </summary>
        public ProductCustom GetCustomWithoutSource(int shopId, long productId)
        {
            if (shopId <= 0)
                throw new ArgumentOutOfRangeException("shopId");
            if (productId <= 0)
                throw new ArgumentOutOfRangeException("productId");
            NameValueCollection param = new NameValueCollection();
            param["shopId"] = shopId.ToString();
            param["productId"] = productId.ToString();
            String json = ContractHelper.ExecMethod(_serviceUrl, "GetCustomWithoutSource", _member, param, 1);
            return ContractHelper.Deserialize<ProductCustom>(json);

        }

        /// <summary>
        /// 查询多个产品的扩展信息
        /// </summary>
        /// <param name="filterInfo">查询条件信息</param>
        /// <returns>产品列表</returns>
        public ListResult<ProductCustom> GetAllCustomWithoutSource(ProductCustomFilterInfo filterInfo)
        {
            if (filterInfo == null)
                throw new ArgumentOutOfRangeException("filterInfo");
            var param = new NameValueCollection();
            // The whole filter object is serialized into one parameter. Paging and filter fields
            // reach the server only as part of that string.
            param["filterInfo"] = ContractHelper.Serialize(filterInfo);
            var json = ContractHelper.ExecMethod(_serviceUrl, "GetAllCustomWithoutSource", _member, param, 1);
            // The reply is read as a ListResult wrapper around the ProductCustom items, not as a
            // bare list.
            return ContractHelper.Deserialize<ListResult<ProductCustom>>(json);

        }

        /// <summary>
        /// Unlike the other uploads, this one reads the reply as a ProductCustom. The caller gets
        /// back the record the server returns after the merge, not a success flag.
        /// </summary>
        public ProductCustom UploadAndMergeCustom(int shopId, ProductCustom customProduct)
        {
            if (shopId <= 0)
                throw new ArgumentOutOfRangeException("shopId");
            if (customProduct == null)
                throw new ArgumentNullException("customProduct");
            var param = new NameValueCollection();
            param["shopId"] = shopId.ToString();
            param["customProduct"] = ContractHelper.Serialize(customProduct);
            var json = ContractHelper.ExecMethod(_serviceUrl, "UploadAndMergeCustom", _member, param, 1);
            return ContractHelper.Deserialize<ProductCustom>(json);

        }

        /// <summary>
        /// Has the same checks and parameters as UploadCustom. Only the operation name
        /// "UploadCustomWithoutSource" differs.
        /// </summary>
        public bool UploadCustomWithoutSource(int shopId, ProductCustom customProduct)
        {
            if (shopId <= 0)
                throw new ArgumentOutOfRangeException("shopId");
            if (customProduct==null)
                throw new ArgumentNullException("customProduct");
            var param = new NameValueCollection();
            param["shopId"] = shopId.ToString();
            param["customProduct"] = ContractHelper.Serialize(customProduct);
            var json = ContractHelper.ExecMethod(_serviceUrl, "UploadCustomWithoutSource", _member, param, 1);
            return ContractHelper.Deserialize<bool>(json);
        }


        #region Product_TEMP
        /// <summary>
        /// 插入一个新的批次ID
        /// </summary>
        /// <param name="shopId">店铺ID</param>
        public int InserBatchData(int shopId)
        {
            // This is the first step of the Product_TEMP sequence. The int it returns is the
            // batchId that InserProduct_Temp and Product_TempUpdateParriveProduct then require.
            if (shopId <= 0)
                throw new ArgumentOutOfRangeException("shopId");
            var param = new NameValueCollection();
            param["shopId"] = shopId.ToString();
            var json = ContractHelper.ExecMethod(_serviceUrl, "InserBatchData", _member, param, 1);
            return ContractHelper.Deserialize<int>(json);
        }


        /// <summary>
        /// 插入待审核产品数据到Product_TEMP
        /// </summary>
        /// <param name="shopId">店铺ID</param>
        /// <param name="batchId">获得的批次ID</param>
        /// <param name="customProducts">插入的具体数据</param>
        /// <returns>是否成功</returns>
        public bool InserProduct_Temp(int shopId, int batchId, ProductCustom[] customProducts)
        {
            if (shopId <= 0)
                throw new ArgumentOutOfRangeException("shopId");
            // batchId must be positive, so it has to come from InserBatchData. A default of 0 is
            // stopped here.
            if (batchId <= 0)
                throw new ArgumentOutOfRangeException("batchId");
            // Only null is rejected. An empty array passes this check and is sent as a serialized
            // empty array.
            if (customProducts == null)
                throw new ArgumentNullException("customProducts");
            var param = new NameValueCollection();
            param["shopId"] = shopId.ToString();
            param["batchId"] = batchId.ToString();
            // The whole array is serialized into a single parameter, so one request carries every
            // product in the batch.
            param["customProducts"] = ContractHelper.Serialize(customProducts);
            var json = ContractHelper.ExecMethod(_serviceUrl, "InserProduct_Temp", _member, param, 1);
            return ContractHelper.Deserialize<bool>(json);

        }

        /// <summary>
        /// 插入成功后调用，更新在Product_Temp对应的Product的到达码
        /// </summary>
        /// <param name="shopId">店铺ID</param>
        /// <param name="batchId">批次ID</param>
        /// <returns></returns>
        public bool Product_TempUpdateParriveProduct(int shopId, int batchId)
        {
            // Per its summary, this is called after InserProduct_Temp succeeds, with the same
            // shopId and batchId, as the last step of the Product_TEMP sequence.
            if (shopId <= 0)
                throw new ArgumentOutOfRangeException("shopId");
            if (batchId <= 0)
                throw new ArgumentOutOfRangeException("batchId");
            var param = new NameValueCollection();
            param["shopId"] = shopId.ToString();
            param["batchId"] = batchId.ToString();
            var json = ContractHelper.ExecMethod(_serviceUrl, "Product_TempUpdateParriveProduct", _member, param, 1);
            return ContractHelper.Deserialize<bool>(json);
        }
        #endregion

        /// <summary>
        /// 添加或修改产品的标记信息
        /// </summary>
        /// <param name="shopId">店铺ID</param>
        /// <param name="productId">产品ID</param>
        /// <param name="seqIds">标记对应的序号列表</param>
        /// <returns>是否成功</returns>
        public bool AddOrUpdateProductMark(int shopId, long productId, List<int> seqIds)
        {
            if (shopId <= 0 )
                throw new ArgumentOutOfRangeException("shopId");
            if (productId == 0)
                throw new ArgumentOutOfRangeException("productId");

            // An empty list is rejected just like null, and both throw ArgumentNullException. The
            // caller must pass at least one sequence id.
            if (seqIds == null || !seqIds.Any())
                throw new ArgumentNullException("seqIds");

            var param = new NameValueCollection();
            param["shopId"] = shopId.ToString();
            param["productId"] = productId.ToString();
            // The list of sequence ids is sent as one serialized value under "seqIds".
            param["seqIds"] = ContractHelper.Serialize(seqIds);
            var json = ContractHelper.ExecMethod(_serviceUrl, "AddOrUpdateProductMark", _member, param, 1);
            return ContractHelper.Deserialize<bool>(json);
        }

        /// <summary>
        /// 删除产品标记
        /// </summary>
        /// <param name="shopId">Shop的Id</param>
        /// <param name="productId">Product的Id</param>
        /// <param name="seqIds">seqId数组</param>
        public bool DeleteProductMark(int shopId, long productId, List<int> seqIds)
        {
            if (shopId <= 0 )
                throw new ArgumentOutOfRangeException("shopId");
            if (productId == 0)
                throw new ArgumentOutOfRangeException("productId");

            // Has the same rule as AddOrUpdateProductMark: a null or empty seqIds list throws
            // before anything is sent.
            if (seqIds == null || !seqIds.Any())
                throw new ArgumentNullException("seqIds");

            var param = new NameValueCollection();
            param["shopId"] = shopId.ToString();
            param["productId"] = productId.ToString();
            param["seqIds"] = ContractHelper.Serialize(seqIds);
            // This request has the same shape as AddOrUpdateProductMark. Only the operation name
            // tells the server to delete rather than add or update.
            var json = ContractHelper.ExecMethod(_serviceUrl, "DeleteProductMark", _member, param, 1);
            return ContractHelper.Deserialize<bool>(json);
        }
        /// <summary>
        /// 查询产品标记
        /// </summary>
        /// <returns></returns>
        public ProductMark SelectProductMark(int shopId, long productId)
        {
            if (shopId <= 0)
                throw new ArgumentOutOfRangeException("shopId");
            if (productId == 0)
                throw new ArgumentNullException("productId");
            var param = new NameValueCollection();
            param["shopId"] = shopId.ToString();
            param["productId"] = productId.ToString();
            var json = ContractHelper.ExecMethod(_serviceUrl, "SelectProductMark", _member, param, 1);
            // The reply is read as a single ProductMark for the given shop and product pair.
            return ContractHelper.Deserialize<ProductMark>(json);
        }

        /// <summary>
        /// 上传大包物流轨迹详情
        /// </summary>
        /// <param name="shopId">店铺ID</param>
        /// <param name="logisticsTrackingresult">大包物流轨迹对象</param>
        /// <returns>成功或失败</returns>
        public bool UploadLogisticsTrackingresult(int shopId, LogisticsTrackingresult logisticsTrackingresult)
        {
            if (shopId <= 0)
                throw new ArgumentOutOfRangeException("shopId");
            if (logisticsTrackingresult == null)
                throw new ArgumentNullException("logisticsTrackingresult");
            var param = new NameValueCollection();
            param["shopId"] = shopId.ToString();
            // The tracking object is serialized whole under "logisticsTrackingresult", the same
            // key spelling as the parameter name.
            param["logisticsTrackingresult"] = ContractHelper.Serialize(logisticsTrackingresult);
            var json = ContractHelper.ExecMethod(_serviceUrl, "UploadLogisticsTrackingresult", _member, param, 1);
            return ContractHelper.Deserialize<bool>(json);
        }
    }
}
