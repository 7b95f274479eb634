/*
 * Wraps the remote inventory service as typed calls covering products, categories, packages,
 * virtual and mixed SKUs, deposits, stock records, shipments, purchasing, slow-stock tasks and
 * sales reports. Each method first checks its arguments, if it checks them at all, and throws
 * before any request goes out. It then packs the arguments into a NameValueCollection under fixed
 * key names and passes the server operation name, the shared endpoint and the shared member object
 * to ContractHelper.ExecMethod. The reply is turned into the declared return type with
 * ContractHelper.Deserialize; only ExistImportNo can return without sending anything. The only
 * state is the endpoint and member set in the constructor, so calls need no particular order.
 * Whether a key is sent as ToString text or as Serialize output is part of the contract with the
 * server.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 库存信息
    /// </summary>
    public class InventoryClient : IInventory
    {
        /// <summary>
        /// Passed unchanged as the third argument of every ExecMethod call, so all requests from
        /// one instance carry the same member object; it is never reassigned after construction.
        /// </summary>
        private readonly MemberInfo _member;
        /// <summary>
        /// Single endpoint shared by every call; operations are told apart only by the method-name
        /// string sent alongside it, not by different URLs.
        /// </summary>
        private readonly string _serviceUrl;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="serviceUrl">服务器URL</param>
        /// <param name="member">接口扩展</param>
        public InventoryClient(string serviceUrl, MemberInfo member)
        {
            // Plain concatenation with no separator handling. A base ending in a slash gets
            // "Inventory.ashx" as a new path segment, while a base without one has the file name
            // glued onto its last segment. A null serviceUrl concatenates as empty, leaving just
            // "Inventory.ashx".
            this._serviceUrl = serviceUrl + "Inventory.ashx";
            this._member = member;
        }

        /// <summary>
        /// 获取产品列表[新版[20141225启用][此接口仅仅用于查询，数据不全，但效率较高，妥善使用！]]
        /// </summary>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">页大小，临时分页用</param>
        public ListResult<Product> GetProductList2(int pageIndex, int pageSize)
        {
            // Only pageIndex is checked, and it must be 1 or more, so paging is one-based;
            // pageSize goes out unchecked, including zero or negative values.
            if (pageIndex <= 0)
            {
                throw new ArgumentNullException("pageIndex");
            }
            var requestParams = new NameValueCollection();
            requestParams["pageIndex"] = pageIndex.ToString();
            requestParams["pageSize"] = pageSize.ToString();
            // Uses the operation name "GetProductList2", so this call reaches a different server
            // handler from GetProductList even though both read the reply as a
            // ListResult<Product>.
            return ContractHelper.Deserialize<ListResult<Product>>(ContractHelper.ExecMethod(_serviceUrl, "GetProductList2", _member, requestParams));
        }

        /// <summary>
        /// 获取产品列表
        /// </summary>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="searchValue">搜索值，后续目前支持的非模糊搜索类型为Sku，OuterID，OpName为模糊搜索 OwnerUserName在SearchType后填写UserID</param>
        /// <param name="sortField">排序类型，例如销量，毛利</param>
        /// <param name="orderBy">排序方式，正序还是倒序</param>
        /// <param name="filter">过滤类型</param>
        /// <param name="filterType">筛选类型,0:SKU,1:英文名称,2:申报中文名</param>
        public ListResult<Product> GetProductList(int pageIndex, int pageSize, string searchValue, ProductSortField sortField, OrderBy orderBy, FilterInfo filter = null, ProductFilterType filterType = ProductFilterType.Sku)
        {
            // Same one-based page check as GetProductList2; pageSize is not range-checked here,
            // unlike the package and record queries further down.
            if (pageIndex <= 0)
            {
                throw new ArgumentNullException("pageIndex");
            }
            var requestParams = new NameValueCollection();
            requestParams["pageIndex"] = pageIndex.ToString();
            requestParams["pageSize"] = pageSize.ToString();
            // searchValue is stored as given, so a null search goes out as a null entry under the
            // key rather than being dropped.
            requestParams["searchValue"] = searchValue;
            // Enums are sent by member name through ToString, so a member named Sales travels as
            // "Sales"; renaming an enum member therefore changes what the server receives.
            requestParams["sortField"] = sortField.ToString();
            requestParams["orderBy"] = orderBy.ToString();
            // filter and filterType go through ContractHelper.Serialize rather than ToString, so a
            // null FilterInfo and the enum are encoded however that helper encodes them, which
            // need not match the plain name text used for sortField and orderBy.
            requestParams["filter"] = ContractHelper.Serialize(filter);
            requestParams["filterType"] = ContractHelper.Serialize(filterType);
            return ContractHelper.Deserialize<ListResult<Product>>(ContractHelper.ExecMethod(_serviceUrl, "GetProductList", _member, requestParams));
        }

        /// <summary>
        /// 产品增加或者修改
        /// </summary>
        /// <param name="product">产品集合</param>
        /// <returns>返回值是否添加成功</returns>
        public bool AddOrUpdateProduct(Product product)
        {
            // The product must be non-null and carry a non-blank Sku; null, empty and
            // whitespace-only Sku values all throw, and every other field is left for the server
            // to judge.
            if (product == null)
            {
                throw new ArgumentNullException("product");
            }
            if (string.IsNullOrWhiteSpace(product.Sku))
            {
                throw new ArgumentNullException("product.Sku");
            }
            var requestParams = new NameValueCollection();
            // The whole product travels as one serialized value under the single key "product".
            requestParams["product"] = ContractHelper.Serialize(product);
            // The bool comes straight from the server's reply; a false result is returned to the
            // caller, not turned into an exception here.
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "AddOrUpdateProduct", _member, requestParams));
        }

        /// <summary>
        /// 删除产品
        /// </summary>
        /// <param name="productId">产品Id</param>
        /// <returns>是否成功</returns>
        public bool DelProduct(long productId)
        {
            // Ids of zero or below throw before any request. The exception type is
            // ArgumentNullException, so callers catching ArgumentOutOfRangeException will not see
            // it.
            if (productId <= 0)
            {
                throw new ArgumentNullException("productId");
            }
            var requestParams = new NameValueCollection();
            requestParams["productId"] = productId.ToString();
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "DelProduct", _member, requestParams));
        }

        /// <summary>
        /// 删除多个产品
        /// </summary>
        /// <param name="productIds">产品Id集合</param>
        /// <returns>是否成功</returns>
        public bool DelMutiProduct(long[] productIds)
        {
            // Enumerable.Count throws ArgumentNullException on a null array and an empty array
            // reaches the explicit throw, so both are rejected before sending; duplicate ids are
            // not filtered out.
            if (productIds.Count() <= 0)
            {
                throw new ArgumentNullException("productIds");
            }
            var requestParams = new NameValueCollection();
            // The id array is serialized into one value rather than sent as repeated keys.
            requestParams["productIds"] = ContractHelper.Serialize(productIds);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "DelMutiProduct", _member, requestParams));
        }

        /// <summary>
        /// 删除所有产品
        /// </summary>
        /// <returns>是否成功</returns>
        public bool DelAllProduct()
        {
            // No arguments and no local guard: an empty collection goes straight out, so the scope
            // of the deletion is decided entirely on the server for this member.
            var requestParams = new NameValueCollection();
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "DelAllProduct", _member, requestParams));
        }

        /// <summary>
        /// 通过编码得到产品对
        /// </summary>
        /// <param name="sku">编码</param>
        /// <returns>产品对象</returns>
        public Product GetProduct(string sku)
        {
            // A blank sku throws; otherwise the raw string, including any leading or trailing
            // spaces, is sent unchanged.
            if (string.IsNullOrWhiteSpace(sku))
            {
                throw new ArgumentNullException("sku");
            }
            var requestParams = new NameValueCollection();
            requestParams["sku"] = sku;
            // Same shape as GetProductBySku but aimed at the "GetProduct" operation; which product
            // field the server matches the code against is decided there.
            return ContractHelper.Deserialize<Product>(ContractHelper.ExecMethod(_serviceUrl, "GetProduct", _member, requestParams));
        }

        /// <summary>
        /// 通过sku得到产品
        /// </summary>
        /// <param name="sku">SKU编码（注意：仅仅指SKU）</param>
        /// <returns>产品对象</returns>
        public Product GetProductBySku(string sku)
        {
            // Same non-blank check as GetProduct; the two methods differ only in the operation
            // name sent.
            if (string.IsNullOrWhiteSpace(sku))
            {
                throw new ArgumentNullException("sku");
            }
            var requestParams = new NameValueCollection();
            requestParams["sku"] = sku;
            return ContractHelper.Deserialize<Product>(ContractHelper.ExecMethod(_serviceUrl, "GetProductBySku", _member, requestParams));
        }

        /// <summary>
        /// 通过SKUID得到产品
        /// </summary>
        /// <param name="skuId">SKUID</param>
        /// <returns>产品对象</returns>
        public Product GetProductBySkuId(int skuId)
        {
            // skuId is an int here, while product ids elsewhere are long; zero or negative values
            // throw.
            if (skuId <= 0)
            {
                throw new ArgumentNullException("skuId");
            }
            var requestParams = new NameValueCollection();
            requestParams["skuId"] = skuId.ToString();
            return ContractHelper.Deserialize<Product>(ContractHelper.ExecMethod(_serviceUrl, "GetProductBySkuId", _member, requestParams));
        }

        /// <summary>
        /// 添加产品分类
        /// </summary>
        /// <param name="categoryName">类别名.</param>
        /// <param name="sort">排序.</param>
        /// <returns>分类的Id;当返回负数时参见错误码表.</returns>
        public int AddCategory(string categoryName, int? sort)
        {
            // A blank name throws, but sort stays optional.
            if (string.IsNullOrWhiteSpace(categoryName))
            {
                throw new ArgumentNullException("categoryName");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["categoryName"] = categoryName;
            // When sort is null the "sort" key is left out entirely rather than sent empty; a sort
            // of 5 goes out as "5".
            if (sort != null)
            {
                requestParams["sort"] = sort.ToString();
            }
            // The reply is read as an int. Per the contract, a positive value is the new category
            // id and a negative one is an error code, so callers must check the sign because no
            // exception is raised for it.
            return ContractHelper.Deserialize<int>(ContractHelper.ExecMethod(_serviceUrl, "AddCategory", _member, requestParams));
        }

        /// <summary>
        /// 更新产品分类.
        /// </summary>
        /// <param name="categoryId">分类Id.</param>
        /// <param name="categoryName">分类名.</param>
        /// <param name="sort">排序.</param>
        /// <returns>是否成功.</returns>
        public bool UpdateCategory(int categoryId, string categoryName, int? sort)
        {
            // The id must be at least 1 and the name must be non-blank. The checks run in that
            // order, so a call with both wrong reports categoryId.
            if (categoryId <= 0)
            {
                throw new ArgumentNullException("categoryId");
            }
            if (string.IsNullOrWhiteSpace(categoryName))
            {
                throw new ArgumentNullException("categoryName");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["categoryId"] = categoryId.ToString();
            requestParams["categoryName"] = categoryName;
            // Same optional-sort handling as AddCategory: a null sort omits the key.
            if (sort != null)
            {
                requestParams["sort"] = sort.ToString();
            }
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "UpdateCategory", _member, requestParams));
        }

        /// <summary>
        /// 删除产品分类.
        /// </summary>
        /// <param name="categoryId">分类Id.</param>
        /// <returns>是否成功.</returns>
        public bool DelCategory(int categoryId)
        {
            // Only positive ids are sent.
            if (categoryId <= 0)
            {
                throw new ArgumentNullException("categoryId");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["categoryId"] = categoryId.ToString();
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "DelCategory", _member, requestParams));
        }

        /// <summary>
        /// 获取分类列表.
        /// </summary>
        /// <returns>分类列表.</returns>
        public Category[] GetCategoryList()
        {
            // Passes null instead of an empty NameValueCollection, so ExecMethod must cope with a
            // missing parameter set; the reply is read as a plain Category array.
            return ContractHelper.Deserialize<Category[]>(ContractHelper.ExecMethod(_serviceUrl, "GetCategoryList", _member, null));
        }

        /// <summary>
        /// 出货接口.
        /// </summary>
        /// <param name="shipModel">出货对象.</param>
        /// <param name="IsCheckQuantity">可选，出货时验证库存,0不验证，1验证；24年4月新增参数，不传则代表使用wms自己的出货校验库存参数；</param>
        /// <returns>成功与否.</returns>
        public bool Delivery(ShipModel shipModel, bool IsCheckQuantity = false)
        {
            // Four guards run in sequence: the model, a non-empty ShipOrders array, a Package, and
            // a non-empty PackageDetails array. The first one to fail names itself, so a model
            // with one ship order but an empty PackageDetails array fails on
            // "shipModel.Package.PackageDetails".
            if (shipModel == null)
            {
                throw new ArgumentNullException("shipModel");
            }
            if (shipModel.ShipOrders == null || shipModel.ShipOrders.Length == 0)
            {
                throw new ArgumentNullException("shipModel.ShipOrders");
            }
            if (shipModel.Package == null)
            {
                throw new ArgumentNullException("shipModel.Package");
            }
            if (shipModel.Package.PackageDetails == null || shipModel.Package.PackageDetails.Length == 0)
            {
                throw new ArgumentNullException("shipModel.Package.PackageDetails");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["shipModel"] = ContractHelper.Serialize(shipModel);
            // IsCheckQuantity is always sent, with false as its default, and goes through
            // Serialize rather than ToString. A call that omits it therefore still transmits false
            // rather than leaving the key absent.
            requestParams["IsCheckQuantity"] = ContractHelper.Serialize(IsCheckQuantity);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "Delivery", _member, requestParams));
        }

        /// <summary>
        /// 移动产品到分类.
        /// </summary>
        /// <param name="categoryId">分类Id.</param>
        /// <param name="productIds">产品ID列表.</param>
        /// <returns>是否成功.</returns>
        public bool MoveToCategory(int categoryId, long[] productIds)
        {
            // Only negative ids throw, so categoryId 0 is accepted here, while UpdateCategory and
            // DelCategory require at least 1.
            if (categoryId < 0)
            {
                throw new ArgumentNullException("categoryId");
            }
            // A null or empty product id list throws before any request is made.
            if (productIds == null || productIds.Length == 0)
            {
                throw new ArgumentNullException("productIds");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["categoryId"] = categoryId.ToString();
            requestParams["productIds"] = ContractHelper.Serialize(productIds);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "MoveToCategory", _member, requestParams));
        }

        /// <summary>
        /// 删除套装
        /// </summary>
        /// <param name="packageId">套装编号</param>
        /// <returns>是否成功</returns>
        public bool DelPackage(long packageId)
        {
            // Only positive package ids are sent.
            if (packageId <= 0)
            {
                throw new ArgumentNullException("packageId");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["packageId"] = packageId.ToString();
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "DelPackage", _member, requestParams));
        }

        /// <summary>
        /// 批量删除套装.
        /// </summary>
        /// <param name="packageIds">套装Id列表.</param>
        /// <returns>是否成功.</returns>
        public bool DelPackages(long[] packageIds)
        {

            // An empty array throws here. The array is read without a null test, so a null
            // argument fails on the Length read itself rather than with the ArgumentNullException
            // used elsewhere.
            if (packageIds.Length == 0)
            {
                throw new ArgumentNullException("packageIds");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["packageIds"] = ContractHelper.Serialize(packageIds);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "DelPackages", _member, requestParams));
        }

        /// <summary>
        /// 删除套装商品.
        /// </summary>
        /// <param name="packageId">套装Id.</param>
        /// <param name="packageProductId">套装商品ID.</param>
        /// <returns>是否成功.</returns>
        public bool DelPackageProduct(long packageId, long packageProductId)
        {
            // Both ids must be positive, and packageId is checked first.
            if (packageId <= 0)
            {
                throw new ArgumentNullException("packageId");
            }
            if (packageProductId <= 0)
            {
                throw new ArgumentNullException("packageProductId");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["packageId"] = packageId.ToString();
            requestParams["packageProductId"] = packageProductId.ToString();
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "DelPackageProduct", _member, requestParams));
        }

        /// <summary>
        /// 获取套装商品列表
        /// </summary>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="skuCode">套装编码,查包含这个SKU的套装</param>
        /// <param name="orderBy">排序方式</param>
        public ListResult<PackageDetail> GetPackageProductList(int pageIndex, int pageSize, string skuCode, OrderBy orderBy)
        {
            // Requires a one-based pageIndex, a pageSize from 10 to 100 inclusive (10 and 100
            // pass, 9 and 101 throw) and a non-blank skuCode, all checked before sending.
            if (pageIndex <= 0)
            {
                throw new ArgumentNullException("pageIndex");
            }
            if (pageSize < 10 || pageSize > 100)
            {
                throw new ArgumentNullException("pageSize");
            }
            if (string.IsNullOrWhiteSpace(skuCode))
            {
                throw new ArgumentNullException("skuCode");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["pageIndex"] = pageIndex.ToString();
            requestParams["pageSize"] = pageSize.ToString();
            requestParams["skuCode"] = skuCode;
            // orderBy goes out as its enum member name.
            requestParams["orderBy"] = orderBy.ToString();
            return ContractHelper.Deserialize<ListResult<PackageDetail>>(ContractHelper.ExecMethod(_serviceUrl, "GetPackageProductList", _member, requestParams));
        }

        /// <summary>
        /// 通过SKUId获取套装商品列表
        /// </summary>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="ProductId">产品Id</param>
        /// <param name="orderBy">排序方式</param>
        public ListResult<PackageDetail> GetPackageProductsByProductId(int pageIndex, int pageSize, long ProductId, OrderBy orderBy)
        {
            // Same paging bounds as GetPackageProductList, and ProductId must be positive.
            if (pageIndex <= 0)
            {
                throw new ArgumentNullException("pageIndex");
            }
            if (pageSize < 10 || pageSize > 100)
            {
                throw new ArgumentNullException("pageSize");
            }
            if (ProductId <= 0)
            {
                throw new ArgumentNullException("ProductId");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["pageIndex"] = pageIndex.ToString();
            requestParams["pageSize"] = pageSize.ToString();
            // The key is "ProductId" with a capital P; key text must match what the server reads,
            // so it cannot be recased freely.
            requestParams["ProductId"] = ProductId.ToString();
            requestParams["orderBy"] = orderBy.ToString();
            return ContractHelper.Deserialize<ListResult<PackageDetail>>(ContractHelper.ExecMethod(_serviceUrl, "GetPackageProductsByProductId", _member, requestParams));
        }

        /// <summary>
        /// 根据套装详情.
        /// </summary>
        /// <param name="packageId">套装编号.</param>
        /// <returns>返回套装详情.</returns>
        public Package GetPackage(long packageId)
        {
            // Only positive package ids are sent; the reply is read as a single Package.
            if (packageId <= 0)
            {
                throw new ArgumentNullException("packageId");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["packageId"] = packageId.ToString();
            return ContractHelper.Deserialize<Package>(ContractHelper.ExecMethod(_serviceUrl, "GetPackage", _member, requestParams));
        }

        /// <summary>
        /// 获取套装列表.
        /// </summary>
        /// <param name="pageIndex">页码.</param>
        /// <param name="pageSize">页大小.</param>
        /// <param name="searchValue">搜索值.</param>
        /// <param name="orderBy">排序方式.</param>
        /// <returns>套装列表.</returns>
        public ListResult<Package> GetPackageList(int pageIndex, int pageSize, string searchValue, OrderBy orderBy)
        {
            // Same 10 to 100 page-size range as the other package queries; searchValue is optional
            // and sent as given, null included.
            if (pageIndex <= 0)
            {
                throw new ArgumentNullException("pageIndex");
            }
            if (pageSize < 10 || pageSize > 100)
            {
                throw new ArgumentNullException("pageSize");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["pageIndex"] = pageIndex.ToString();
            requestParams["pageSize"] = pageSize.ToString();
            requestParams["searchValue"] = searchValue;
            requestParams["orderBy"] = orderBy.ToString();
            return ContractHelper.Deserialize<ListResult<Package>>(ContractHelper.ExecMethod(_serviceUrl, "GetPackageList", _member, requestParams));
        }

        /// <summary>
        /// 获取套装列表.[新版]
        /// </summary>
        /// <param name="pageIndex">页码.</param>
        /// <param name="pageSize">页大小.</param>
        /// <param name="orderType">排序类型</param>
        /// <param name="orderBy">排序方式.</param>
        /// <param name="filterType">过滤类型</param>
        /// <param name="searchValue">搜索值.</param>
        /// <returns>套装列表.</returns>
        public ListResult<Package> GetPackageList2(int pageIndex, int pageSize, PackageOrderType orderType, OrderBy orderBy, PackageFilterType filterType, string searchValue)
        {
            // Same paging bounds as GetPackageList; the search value is not checked.
            if (pageIndex <= 0)
            {
                throw new ArgumentNullException("pageIndex");
            }
            if (pageSize < 10 || pageSize > 100)
            {
                throw new ArgumentNullException("pageSize");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["pageIndex"] = pageIndex.ToString();
            requestParams["pageSize"] = pageSize.ToString();
            // The search value goes as given, and the three enums go by member name rather than
            // through Serialize.
            requestParams["searchValue"] = searchValue;
            requestParams["orderBy"] = orderBy.ToString();
            requestParams["orderType"] = orderType.ToString();
            requestParams["filterType"] = filterType.ToString();
            return ContractHelper.Deserialize<ListResult<Package>>(ContractHelper.ExecMethod(_serviceUrl, "GetPackageList2", _member, requestParams));
        }

        /// <summary>
        /// 添加或修改虚拟产品.
        /// </summary>
        /// <param name="virtualSku">虚拟产品.</param>
        /// <returns>是否成功.</returns>
        public bool AddOrUpddateVirtualSku(VirtualSku virtualSku)
        {
            // Requires a virtual SKU object with a non-blank Sku. The operation string passed
            // below must match the server's name character for character.
            if (virtualSku == null)
            {
                throw new ArgumentNullException("virtualSku");
            }
            if (string.IsNullOrWhiteSpace(virtualSku.Sku))
            {
                throw new ArgumentNullException("virtualSku.Sku");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["virtualSku"] = ContractHelper.Serialize(virtualSku);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "AddOrUpddateVirtualSku", _member, requestParams));
        }

        /// <summary>
        /// 删除虚拟产品.
        /// </summary>
        /// <param name="id">虚拟产品Id.</param>
        /// <returns>是否成功.</returns>
        public bool DelVirtualSku(long id)
        {
            // Only positive ids are sent.
            if (id <= 0)
            {
                throw new ArgumentNullException("id");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["id"] = id.ToString();
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "DelVirtualSku", _member, requestParams));
        }

        /// <summary>
        /// 是否存在这个SKU.
        /// </summary>
        /// <param name="sku">SKU.</param>
        /// <returns>是否存在.</returns>
        public bool IsExistSku(string sku)
        {
            // A blank SKU throws rather than yielding false, so callers wanting false for empty
            // input must check it themselves.
            if (string.IsNullOrWhiteSpace(sku))
            {
                throw new ArgumentNullException("sku");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["sku"] = sku;
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "IsExistSku", _member, requestParams));
        }

        /// <summary>
        /// 获取虚拟产品列表
        /// </summary>
        /// <param name="productId">产品Id</param>
        /// <returns>虚拟产品列表</returns>
        public VirtualSku[] GetVirtualSkuList(long productId)
        {
            // Unlike the other id guards in this class, this one throws
            // ArgumentOutOfRangeException for zero or negative ids.
            if (productId <= 0)
            {
                throw new ArgumentOutOfRangeException("productId");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["productId"] = productId.ToString();
            return ContractHelper.Deserialize<VirtualSku[]>(ContractHelper.ExecMethod(_serviceUrl, "GetVirtualSkuList", _member, requestParams));
        }



        /// <summary>
        /// 入库.
        /// </summary>
        /// <param name="inventory">入库对象.</param>
        /// <param name="isReplaceQuantity">是否替换库存？True：替换库存；False：累加库存</param>
        /// <param name="isNotCover">true：产品重量 和产品价格 不空则替换，否则不修改；false ：直接替换为传进来的值，不管是不是null</param>
        /// <returns>是否成功.</returns>
        public bool Deposit(InventoryEntity inventory, bool? isReplaceQuantity, bool? isNotCover)
        {
            // Three nested checks run in order: the entity, its ProductInfo, and a non-blank
            // ProductInfo.Sku.
            if (inventory == null)
            {
                throw new ArgumentNullException("inventory");
            }
            if (inventory.ProductInfo == null)
            {
                throw new ArgumentNullException("inventory.ProductInfo");
            }
            if (string.IsNullOrWhiteSpace(inventory.ProductInfo.Sku))
            {
                throw new ArgumentNullException("inventory.ProductInfo.Sku");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["inventory"] = ContractHelper.Serialize(inventory);
            // Each optional flag is sent only when it has a value. bool?.ToString gives "True" or
            // "False", and a null leaves the key out entirely.
            if (isReplaceQuantity != null)
            {
                requestParams["isReplaceQuantity"] = isReplaceQuantity.ToString();
            }
            if (isNotCover != null)
            {
                requestParams["isNotCover"] = isNotCover.ToString();
            }
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "Deposit", _member, requestParams));
        }

        /// <summary>
        /// 通过库存流水表.
        /// </summary>
        /// <param name="pageIndex">页码.</param>
        /// <param name="pageSize">页大小.</param>
        /// <param name="searchValue">搜索值.</param>
        /// <param name="orderBy">排序字段.</param>
        /// <param name="sku">SKU.</param>
        /// <param name="productId">产品Id.</param>
        /// <returns>库存列表.</returns>
        public ListResult<InventoryEntity> GetInventoryRecord(int pageIndex, int pageSize, string searchValue, OrderBy orderBy, string sku, long? productId)
        {
            // Same paging bounds as the package queries.
            if (pageIndex <= 0)
            {
                throw new ArgumentNullException("pageIndex");
            }
            if (pageSize < 10 || pageSize > 100)
            {
                throw new ArgumentNullException("pageSize");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["pageIndex"] = pageIndex.ToString();
            requestParams["pageSize"] = pageSize.ToString();
            // searchValue travels under the key "skuCode" while sku travels under "sku", so the
            // two arguments reach the server as different fields.
            requestParams["skuCode"] = searchValue;
            requestParams["sku"] = sku;
            requestParams["orderBy"] = orderBy.ToString();
            // A null productId leaves a null entry under the key; a value such as 42 goes out as
            // "42".
            requestParams["productId"] = productId?.ToString();
            return ContractHelper.Deserialize<ListResult<InventoryEntity>>(ContractHelper.ExecMethod(_serviceUrl, "GetInventoryRecord", _member, requestParams));
        }

        /// <summary>
        /// 库存盘点.
        /// </summary>
        /// <param name="inventory">库存.</param>
        /// <returns>是否成功.</returns>
        public bool ManualInventory(InventoryEntity inventory)
        {
            // Checks the entity and its ProductInfo, but unlike Deposit it does not require a Sku.
            if (inventory == null)
            {
                throw new ArgumentNullException("inventory");
            }
            if (inventory.ProductInfo == null)
            {
                throw new ArgumentNullException("inventory.ProductInfo");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["inventory"] = ContractHelper.Serialize(inventory);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "ManualInventory", _member, requestParams));
        }

        /// <summary>
        /// 获取采购单号.
        /// </summary>
        /// <returns>采购单号.</returns>
        public string GetPurchaseOrder()
        {
            // Takes no arguments, passes null parameters as GetCategoryList does, and reads the
            // reply as a string.
            return ContractHelper.Deserialize<string>(ContractHelper.ExecMethod(_serviceUrl, "GetPurchaseOrder", _member, null));
        }

        /// <summary>
        /// 获取所有产品(根据是否标记为停售).
        /// </summary>
        /// <param name="isSale">false 正常在售,true 标记为停售(传过来的参数和实际的意义相反）.</param>
        /// <returns>产品列表.</returns>
        public List<Product> GetAllProductExport(bool isSale)
        {
            // The flag is sent as "True" or "False" with no inversion here. Per the parameter
            // note, true asks for products marked as stopped and false for those on sale.
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["isSale"] = isSale.ToString();
            return ContractHelper.Deserialize<List<Product>>(ContractHelper.ExecMethod(_serviceUrl, "GetAllProductExport", _member, requestParams));
        }

        /// <summary>
        /// 获取所有的库存信息(根据是否标记为停售).
        /// </summary>
        /// <param name="isSale">false 正常在售,true 标记为停售(传过来的参数和实际的意义相反）.</param>
        /// <returns>库存列表.</returns>
        public List<InventoryQuantity> GetAllInventoryQuantity(bool isSale)
        {
            // Same flag handling as GetAllProductExport, but the reply is read as
            // InventoryQuantity rows.
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["isSale"] = isSale.ToString();
            return ContractHelper.Deserialize<List<InventoryQuantity>>(ContractHelper.ExecMethod(_serviceUrl, "GetAllInventoryQuantity", _member, requestParams));
        }

        /// <summary>
        /// 获取采购数量
        /// </summary>
        /// <param name="pageIndex">页码.</param>
        /// <param name="pageSize">页大小.</param>
        /// <param name="AvgDay">平均速卖的统计天数</param>
        /// <param name="day">采购天数.</param>
        /// <param name="sku">备注;不是空时表示采购界面查询,为空时表示预测采购.</param>
        /// <returns>产品列表.</returns>
        public ListResult<Product> GetPurchaseQuantity(int pageIndex, int pageSize, int AvgDay, int day, string sku, FilterInfo filter = null)
        {
            // An AvgDay below 1 throws ArgumentNullException, and a pageSize of zero or less
            // throws ErrorMsgException with ParameterEmptyError. pageIndex is not checked at all.
            if (AvgDay < 1)
            {
                throw new ArgumentNullException("AvgDay");
            }
            if (pageSize <= 0)
            {
                throw new ErrorMsgException(ErrorType.ParameterEmptyError, "PageSize缺失");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["pageIndex"] = pageIndex.ToString();
            requestParams["pageSize"] = pageSize.ToString();
            requestParams["AvgDay"] = AvgDay.ToString();
            requestParams["day"] = day.ToString();
            requestParams["sku"] = sku;
            // filter is omitted when null, whereas GetProductList always sends Serialize(filter).
            if (filter != null)
            {
                requestParams["filter"] = ContractHelper.Serialize(filter);
            }
            // This overload targets the operation "GetPurchaseQuantity".
            return ContractHelper.Deserialize<ListResult<Product>>(ContractHelper.ExecMethod(_serviceUrl, "GetPurchaseQuantity", _member, requestParams));
        }

        /// <summary>
        /// 获取采购数量(添加库存预警参数)
        /// </summary>
        /// <param name="AvgDay">平均速卖的统计天数</param>
        /// <param name="day">采购天数.</param>
        /// <param name="sku">备注;不是空时表示采购界面查询,为空时表示预测采购.</param>
        /// <param name="shortageWarning">库存预警(0:注意，库存紧张，补货已经在路上了，1:紧急，库存不足15天，2:严重,库存不足7天，需加快补货、3:补货中，库存已在采购途中)</param>
        /// <param name="filter">指定查询条件</param>
        public ListResult<Product> GetPurchaseQuantity(int pageIndex, int pageSize, int AvgDay, int day, string sku, ShortageWarningEnum shortageWarning, FilterInfo filter = null)
        {
            // Same guards, and the same exception types, as the shorter overload.
            if (AvgDay < 1)
            {
                throw new ArgumentNullException("AvgDay");
            }
            if (pageSize <= 0)
            {
                throw new ErrorMsgException(ErrorType.ParameterEmptyError, "PageSize缺失");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["pageIndex"] = pageIndex.ToString();
            requestParams["pageSize"] = pageSize.ToString();
            requestParams["AvgDay"] = AvgDay.ToString();
            requestParams["day"] = day.ToString();
            // shortageWarning goes out by enum member name.
            requestParams["shortageWarning"] = shortageWarning.ToString();
            requestParams["sku"] = sku;
            if (filter != null)
            {
                requestParams["filter"] = ContractHelper.Serialize(filter);
            }
            // This overload targets "GetPurchaseQuantity1", a different server operation from the
            // overload without shortageWarning, so adding or dropping that argument changes which
            // handler runs.
            return ContractHelper.Deserialize<ListResult<Product>>(ContractHelper.ExecMethod(_serviceUrl, "GetPurchaseQuantity1", _member, requestParams));
        }

        /// <summary>
        /// 通过sku得到产品
        /// </summary>
        /// <param name="Skus">要查询的Sku</param>
        /// <returns>产品集合</returns>
        public List<Product> GetProductsBySku(string[] Skus)
        {
            // The short-circuit || tests for null before Count is read, so a null array and an
            // empty array both end at this throw.
            if (Skus == null || Skus.Count() < 1)
            {
                throw new ArgumentNullException("Skus");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["Skus"] = ContractHelper.Serialize(Skus);
            return ContractHelper.Deserialize<List<Product>>(ContractHelper.ExecMethod(_serviceUrl, "GetProductsBySku", _member, requestParams));
        }

        /// <summary>
        /// 领星无主库存,刊登
        /// </summary>
        /// <param name="pageIndex">页数</param>
        /// <param name="pageSize">数量</param>
        public ListResult<InvertoryPurchaseOrder> GetInvertoryPurchaseOrder(int pageIndex, int pageSize, InvertoryPurchaseOrderCondition condition)
        {
            // pageSize must be positive, while a bad pageIndex is corrected rather than rejected.
            if (pageSize <= 0)
            {
                throw new ArgumentException("pageSize 的值必须大于0");
            }
            // Any pageIndex of 0 or below becomes 1, so -3 is sent as 1 and 4 stays 4.
            pageIndex = pageIndex <= 0 ? 1 : pageIndex;
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["pageIndex"] = pageIndex.ToString();
            requestParams["pageSize"] = pageSize.ToString();
            // condition is not checked for null and is serialized as is.
            requestParams["condition"] = ContractHelper.Serialize(condition);
            return ContractHelper.Deserialize<ListResult<InvertoryPurchaseOrder>>(ContractHelper.ExecMethod(_serviceUrl, "GetInvertoryPurchaseOrder", _member, requestParams));
        }

        /// <summary>
        /// 删除无主库存盘点
        /// </summary>
        public bool DelInvertoryPurchaseOrder(long SeqId)
        {
            // No guard: any SeqId, including zero or negative values, is sent, and the long goes
            // through Serialize rather than ToString.
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["SeqId"] = ContractHelper.Serialize(SeqId);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "DelInvertoryPurchaseOrder", _member, requestParams));
        }

        /// <summary>
        /// 修改无主库存盘点
        /// </summary>
        public bool UpdateInvertoryPurchaseOrder(InvertoryPurchaseOrder Entity, CoverUnitCostType isCoverUnitCost = CoverUnitCostType.None)
        {
            // Neither argument is checked. isCoverUnitCost defaults to CoverUnitCostType.None and
            // is always sent serialized.
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["Entity"] = ContractHelper.Serialize(Entity);
            requestParams["isCoverUnitCost"] = ContractHelper.Serialize(isCoverUnitCost);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "UpdateInvertoryPurchaseOrder", _member, requestParams));
        }

        /// <summary>
        /// 添加无主库存盘点
        /// </summary>
        public bool InsertInvertoryPurchaseOrder(InvertoryPurchaseOrder Entity)
        {
            // No null check on Entity here, unlike ContinueInvertoryPurchaseOrder.
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["Entity"] = ContractHelper.Serialize(Entity);

            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "InsertInvertoryPurchaseOrder", _member, requestParams));
        }

        /// <summary>
        /// 调入库
        /// </summary>
        public bool ImportInvertoryPurchaseOrder(InvertoryPurchaseOrder entity, CoverUnitCostType isCoverUnitCost = CoverUnitCostType.None)
        {
            // Same payload as UpdateInvertoryPurchaseOrder except that the key is lower-case
            // "entity" instead of "Entity"; the key text must match what the server reads.
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["entity"] = ContractHelper.Serialize(entity);
            requestParams["isCoverUnitCost"] = ContractHelper.Serialize(isCoverUnitCost);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "ImportInvertoryPurchaseOrder", _member, requestParams));
        }

        /// <summary>
        /// 获取主库存
        /// </summary>
        /// <param name="pageIndex">页数</param>
        /// <param name="pageSize">数量</param>
        public ListResult<VirtualSku> GetPrimarySkus(int pageIndex, int pageSize)
        {
            // pageIndex 0 is accepted because only negatives throw, so this query does not hold to
            // the one-based paging the other list methods check. pageSize must be at least 1.
            if (pageIndex < 0)
            {
                throw new ArgumentNullException("pageIndex");
            }
            if (pageSize < 1)
            {
                throw new ArgumentNullException("pageSize");
            }
            NameValueCollection requestParams = new NameValueCollection();
            // Both paging values are serialized rather than turned into text with ToString.
            requestParams["pageIndex"] = ContractHelper.Serialize(pageIndex);
            requestParams["pageSize"] = ContractHelper.Serialize(pageSize);
            return ContractHelper.Deserialize<ListResult<VirtualSku>>(ContractHelper.ExecMethod(_serviceUrl, "GetPrimarySkus", _member, requestParams));
        }

        /// <summary>
        /// 无主库存继续盘点
        /// </summary>
        public bool ContinueInvertoryPurchaseOrder(InvertoryPurchaseOrder Entity)
        {
            // Entity is required; nothing inside it is validated.
            if (Entity == null)
            {
                throw new ArgumentNullException("Entity");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["Entity"] = ContractHelper.Serialize(Entity);

            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "ContinueInvertoryPurchaseOrder", _member, requestParams));
        }

        /// <summary>
        /// 无主库存重新盘点
        /// </summary>
        public bool AgainInvertoryPurchaseOrder(long seqId)
        {
            // Only exactly zero throws, so negative ids pass and are sent.
            if (seqId == 0)
            {
                throw new ArgumentNullException("seqId");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["seqId"] = ContractHelper.Serialize(seqId);

            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "AgainInvertoryPurchaseOrder", _member, requestParams));
        }

        /// <summary>
        /// 通过任务Id查询测滞销下的产品
        /// </summary>
        /// <param name="seqId">任务Id</param>
        public List<LiquidationProducts> GetLiquidationProductsById(long seqId)
        {
            // The collection is built before the guard, but a seqId below 1 still throws before
            // anything is sent.
            NameValueCollection requestParams = new NameValueCollection();
            if (seqId < 1)
            {
                throw new ArgumentNullException("seqId");
            }
            requestParams["seqId"] = seqId.ToString();
            return ContractHelper.Deserialize<List<LiquidationProducts>>(ContractHelper.ExecMethod(_serviceUrl, "GetLiquidationProductsById", _member, requestParams));
        }

        /// <summary>
        /// 添加清滞任务Id
        /// </summary>
        /// <param name="product">产品信息实体</param>
        public bool AddLiquidationTask(LiquidationProducts product)
        {
            // product is required; none of its fields are validated.
            NameValueCollection requestParams = new NameValueCollection();
            if (product == null)
            {
                throw new ArgumentNullException("product");
            }
            requestParams["product"] = ContractHelper.Serialize(product);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "AddLiquidationTask", _member, requestParams));
        }

        /// <summary>
        /// 侧滞销
        /// </summary>
        /// <param name="pageIndex">页数</param>
        /// <param name="pageSize">数量</param>
        /// <param name="dateTime">时间</param>
        /// <param name="sku">sku</param>
        public ListResult<LiquidationProducts> GetLiquidationProducts(int pageIndex, int pageSize, DateTime? dateTime, string sku, bool isActive)
        {
            // No guards at all: zero or negative page values, a null sku and a null date are all
            // sent.
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["pageIndex"] = pageIndex.ToString();
            requestParams["pageSize"] = pageSize.ToString();
            // DateTime.ToString with no format follows the current culture, so the date text can
            // differ between machines. A null date leaves a null entry under the key.
            requestParams["dateTime"] = dateTime?.ToString();
            requestParams["sku"] = sku;
            // isActive is always sent, as "True" or "False".
            requestParams["isActive"] = isActive.ToString();
            return ContractHelper.Deserialize<ListResult<LiquidationProducts>>(ContractHelper.ExecMethod(_serviceUrl, "GetLiquidationProducts", _member, requestParams));
        }

        /// <summary>
        /// 删除
        /// </summary>
        public bool DelLiquidationTask(long ProductId)
        {
            // Any ProductId, zero included, is sent without checking.
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["ProductId"] = ProductId.ToString();
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "DelLiquidationTask", _member, requestParams));
        }

        /// <summary>
        ///  正在盘点开关
        /// </summary>
        public bool SwitchIsCountingInventory(bool OnOff)
        {
            // OnOff goes out as "True" or "False", and the bool result is read directly from the
            // server's reply.
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["OnOff"] = OnOff.ToString();
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "SwitchIsCountingInventory", _member, requestParams));
        }

        /// <summary>
        /// 查询是否正在盘点开关
        /// </summary>
        public bool IsCountingInventory()
        {
            // Sends an empty collection rather than null, unlike GetCategoryList, and reads the
            // reply as a bool.
            NameValueCollection requestParams = new NameValueCollection();
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "IsCountingInventory", _member, requestParams));
        }

        /// <summary>
        /// 产品库存统计视图数据
        /// </summary>
        /// <param name="pageIndex">当前页码，大于0</param>
        /// <param name="pageSize"> 每页数据大小</param>
        /// <param name="productId"> Product对象的Id列</param>
        /// <param name="sku">  Product对象的sku列</param>
        /// <param name="summaryType"> 统计类型</param>
        /// <param name="quantum">可售天数的数量划分</param>
        public ListResult<InventorySummary> GetInventorySummary(int pageIndex, int pageSize, long productId, string sku, SummaryType summaryType, int? quantum = null)
        {
            // pageIndex must be 1 or more and pageSize at least 10, with no upper bound here,
            // unlike the 10 to 100 range on the record queries.
            if (pageIndex <= 0)
            {
                throw new ArgumentNullException("pageIndex");
            }
            if (pageSize < 10)
            {
                throw new ArgumentNullException("pageSize");
            }

            NameValueCollection requestParams = new NameValueCollection();
            requestParams["pageIndex"] = pageIndex.ToString();
            requestParams["pageSize"] = pageSize.ToString();

            // productId is not validated, so 0 is sent as "0".
            requestParams["productId"] = productId.ToString();
            requestParams["sku"] = sku;
            // summaryType is serialized, while productId and the paging values go as ToString
            // text.
            requestParams["summaryType"] = ContractHelper.Serialize(summaryType);
            // A null quantum is sent as an empty string rather than omitted or left null; a
            // quantum of 30 goes out as "30".
            requestParams["quantum"] = quantum == null ? "" : quantum.ToString();
            return ContractHelper.Deserialize<ListResult<InventorySummary>>(ContractHelper.ExecMethod(_serviceUrl, "GetInventorySummary", _member, requestParams));
        }

        /// <summary>
        /// find mixed sku
        /// </summary>
        /// <param name="skuId">sku id</param>
        public VirtualSku[] FindMixSkus(long skuId)
        {
            // Only positive ids are sent; the reply is read as an array of VirtualSku.
            if (skuId <= 0)
            {
                throw new ArgumentNullException("skuId");
            }

            NameValueCollection requestParams = new NameValueCollection();
            requestParams["skuId"] = skuId.ToString();
            return ContractHelper.Deserialize<VirtualSku[]>(ContractHelper.ExecMethod(_serviceUrl, "FindMixSkus", _member, requestParams));
        }

        /// <summary>
        /// find mixed sku by sku
        /// </summary>
        /// <param name="sku">sku</param>
        public VirtualSku[] FindMixSkusBySku(string sku)
        {
            // A blank sku throws before any request.
            if (string.IsNullOrWhiteSpace(sku))
            {
                throw new ArgumentNullException("sku");
            }

            NameValueCollection requestParams = new NameValueCollection();
            requestParams["sku"] = sku;
            return ContractHelper.Deserialize<VirtualSku[]>(ContractHelper.ExecMethod(_serviceUrl, "FindMixSkusBySku", _member, requestParams));
        }

        /// <summary>
        /// delete mixed sku.
        /// </summary>
        /// <param name="skuId">mixed sku.</param>
        public bool DelMixSkuInfo(long skuId)
        {
            // Only positive ids are sent.
            if (skuId <= 0)
            {
                throw new ArgumentNullException("skuId");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["skuId"] = skuId.ToString();
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "DelMixSkuInfo", _member, requestParams));
        }

        /// <summary>
        /// update mix sku.
        /// </summary>
        /// <param name="entity">the merge sku.</param>
        /// <param name="items">the list that want to merge.</param>
        public bool UpdateMixSkuInfo(VirtualSku entity, VirtualSku[] items)
        {
            // entity is required, and items must be non-null and non-empty; the two are serialized
            // under separate keys.
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }
            if (items == null || items.Length == 0)
            {
                throw new ArgumentNullException("items");
            }

            NameValueCollection requestParams = new NameValueCollection();
            requestParams["entity"] = ContractHelper.Serialize(entity);
            requestParams["items"] = ContractHelper.Serialize(items);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "UpdateMixSkuInfo", _member, requestParams));
        }

        /// <summary>
        /// 根据物流单号更新物流费用
        /// </summary>
        /// <param name="LogisticsNo">物流单号</param>
        /// <param name="Cost">物流费用</param>
        public bool UpdatePackageCost(string LogisticsNo, decimal Cost)
        {
            // LogisticsNo must be non-blank and Cost must be at least 0. Zero is allowed, while
            // negatives throw ArgumentOutOfRangeException.
            if (string.IsNullOrWhiteSpace(LogisticsNo))
            {
                throw new ArgumentNullException("LogisticsNo");
            }
            if (Cost < 0m)
            {
                throw new ArgumentOutOfRangeException("Cost");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["LogisticsNo"] = LogisticsNo;
            // decimal.ToString follows the current culture, so 12.5 may go out as "12.5" or "12,5"
            // depending on the machine's decimal separator.
            requestParams["Cost"] = Cost.ToString();

            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "UpdatePackageCost", _member, requestParams));
        }

        /// <summary>
        /// 获取销售报表
        /// </summary>
        /// <param name="reportType">日报或月报</param>
        /// <param name="startTime">搜索的开始时间</param>
        /// <param name="endTime">搜索的结束时间</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">数量</param>
        public ListResult<SalesReport> GetSalesReport(ReportType reportType, DateTime startTime, DateTime endTime, int pageIndex, int pageSize)
        {
            // pageIndex must be 1 or more and pageSize at least 5, with no upper bound. startTime
            // and endTime are not compared, so a reversed range is sent as is.
            if (pageIndex <= 0)
            {
                throw new ArgumentNullException("pageIndex");
            }
            if (pageSize < 5)
            {
                throw new ArgumentNullException("pageSize");
            }

            NameValueCollection requestParams = new NameValueCollection();
            // Every value here, the paging ints included, is serialized, whereas
            // GetSalesReportByProduct sends its ints through ToString.
            requestParams["reportType"] = ContractHelper.Serialize(reportType);
            requestParams["startTime"] = ContractHelper.Serialize(startTime);
            requestParams["endTime"] = ContractHelper.Serialize(endTime);
            requestParams["pageIndex"] = ContractHelper.Serialize(pageIndex);
            requestParams["pageSize"] = ContractHelper.Serialize(pageSize);

            return ContractHelper.Deserialize<ListResult<SalesReport>>(ContractHelper.ExecMethod(_serviceUrl, "GetSalesReport", _member, requestParams));
        }

        /// <summary>
        /// 根据产品获取销售报表
        /// </summary>
        /// <param name="productId">产品Id</param>
        /// <param name="startTime">搜索的开始时间</param>
        /// <param name="endTime">搜索的结束时间</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">数量</param>
        public ListResult<SalesReport> GetSalesReportByProduct(long productId, DateTime startTime, DateTime endTime, int pageIndex, int pageSize)
        {
            // Three guards run in order: a positive productId, a one-based pageIndex, and a
            // pageSize of at least 5.
            if (productId <= 0)
            {
                throw new ArgumentNullException("productId");
            }
            if (pageIndex <= 0)
            {
                throw new ArgumentNullException("pageIndex");
            }
            if (pageSize < 5)
            {
                throw new ArgumentNullException("pageSize");
            }

            NameValueCollection requestParams = new NameValueCollection();
            // The id and paging values go as ToString text, and the two dates are serialized.
            requestParams["productId"] = productId.ToString();
            requestParams["startTime"] = ContractHelper.Serialize(startTime);
            requestParams["endTime"] = ContractHelper.Serialize(endTime);
            requestParams["pageIndex"] = pageIndex.ToString();
            requestParams["pageSize"] = pageSize.ToString();

            return ContractHelper.Deserialize<ListResult<SalesReport>>(ContractHelper.ExecMethod(_serviceUrl, "GetSalesReportByProduct", _member, requestParams));
        }

        /// <summary>
        /// 获取当前汇率列表
        /// </summary>
        public List<ExchangeRate> GetExchangeRate()
        {
            // Sends an empty collection and reads the reply as a list of ExchangeRate.
            NameValueCollection requestParams = new NameValueCollection();
            return ContractHelper.Deserialize<List<ExchangeRate>>(ContractHelper.ExecMethod(_serviceUrl, "GetExchangeRate", _member, requestParams));
        }

        /// <summary>
        /// 自动生成日报,补偿功能
        /// </summary>
        /// <param name="StartTime">起始时间,yyyy-MM-dd</param>
        /// <param name="EndTime">截至时间,yyyy-MM-dd</param>
        public bool GenerateSalesReport(DateTime StartTime, DateTime EndTime)
        {
            // A start later than the end throws. Equal values pass, so a single-day range is
            // allowed; the message text lands in the exception's paramName slot.
            if (StartTime > EndTime)
            {
                throw new ArgumentOutOfRangeException("起始时间不能晚于结束时间");
            }
            NameValueCollection requestParams = new NameValueCollection();
            // The dates are serialized with their time parts; nothing here trims them to the
            // yyyy-MM-dd form the parameter notes describe.
            requestParams["StartTime"] = ContractHelper.Serialize(StartTime);
            requestParams["EndTime"] = ContractHelper.Serialize(EndTime);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "GenerateSalesReport", _member, requestParams));
        }
        /// <summary>
        /// 查询明细
        /// </summary>
        /// <param name="sku">sku</param>
        /// <returns>产品对象</returns>
        public Product GetProductBySku2(string sku)
        {
            // Uses IsNullOrEmpty, not IsNullOrWhiteSpace, so a sku of only spaces passes and is
            // sent. The sku value itself becomes the exception's parameter name.
            if (string.IsNullOrEmpty(sku))
            {
                throw new ArgumentOutOfRangeException(sku);
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["sku"] = sku;
            return ContractHelper.Deserialize<Product>(ContractHelper.ExecMethod(_serviceUrl, "GetProductBySku2", _member, requestParams));
        }
        /// <summary>
        /// 升级多箱刊登吗需要的报关订单的商品详情
        /// </summary>
        /// <param name="sku">SKU</param>
        public Product2 GetDeclareProduct(string sku)
        {
            // Same check and exception as GetProductBySku2, but the reply is read as Product2.
            if (string.IsNullOrEmpty(sku))
            {
                throw new ArgumentOutOfRangeException(sku);
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["sku"] = sku;
            return ContractHelper.Deserialize<Product2>(ContractHelper.ExecMethod(_serviceUrl, "GetDeclareProduct", _member, requestParams));
        }
        /// <summary>
        /// 多渠道批量入库
        /// </summary>
        /// <param name="inventories">入库实体</param>
        /// <param name="isReplaceQuantity">是否替换库存？True：替换库存；False：累加库存</param>
        /// <param name="isNotCover">true：产品重量 和产品价格 不空则替换，否则不修改；false ：直接替换为传进来的值，不管是不是null</param>
        /// <returns>-3盘点中不能入库，-2部分入库，-1批量入库失败（不存在的sku），0扣费失败,1成功</returns>
        public int MultiDeposit(InventoryEntity[] inventories, bool? isReplaceQuantity, bool? isNotCover)
        {
            // No local validation: a null or empty array is serialized and sent. The int reply
            // carries the status codes listed above (1 for success, 0 and negatives for failures),
            // which callers must check.
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["inventories"] = ContractHelper.Serialize(inventories);
            // Same optional-flag handling as Deposit: each null flag leaves its key out.
            if (isReplaceQuantity != null)
            {
                requestParams["isReplaceQuantity"] = isReplaceQuantity.ToString();
            }
            if (isNotCover != null)
            {
                requestParams["isNotCover"] = isNotCover.ToString();
            }
            return ContractHelper.Deserialize<int>(ContractHelper.ExecMethod(_serviceUrl, "MultiDeposit", _member, requestParams));
        }

        /// <summary>
        /// 多渠道批量入库
        /// </summary>
        /// <param name="inventories">入库实体</param>
        /// <param name="storageConditions">仓储状态</param>
        /// <returns>-3盘点中不能入库，-2部分入库，-1批量入库失败（不存在的sku），0扣费失败,1成功</returns>
        public int MultiDeposit1(InventoryEntity[] inventories, StorageConditions storageConditions)
        {
            // Both arguments are serialized with no validation, and the reply uses the same int
            // status codes as MultiDeposit.
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["inventories"] = ContractHelper.Serialize(inventories);
            requestParams["storageConditions"] = ContractHelper.Serialize(storageConditions);
            return ContractHelper.Deserialize<int>(ContractHelper.ExecMethod(_serviceUrl, "MultiDeposit1", _member, requestParams));
        }

        /// <summary>
        /// 判断批次号是否存在
        /// </summary>
        public bool ExistImportNo(string importNo)
        {
            // A null or blank import number returns false at once, without any request.
            if (string.IsNullOrWhiteSpace(importNo))
            {
                return false;
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["importNo"] = importNo;
            // This is the only call in the class that passes a fifth argument to ExecMethod, the
            // number 3; its effect lies inside ContractHelper.
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "ExistImportNo", _member, requestParams, 3));
        }
        /// <summary>
        /// 获取库存流水
        /// </summary>
        public ListResult<InventoryEntity> GetInventoryRecord2(int pageIndex, int pageSize, string searchValue, OrderBy orderBy, string sku, long? productId, InventorySearchType searchType)
        {
            // Same paging bounds as GetInventoryRecord.
            if (pageIndex <= 0)
            {
                throw new ArgumentNullException("pageIndex");
            }
            if (pageSize < 10 || pageSize > 100)
            {
                throw new ArgumentNullException("pageSize");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["pageIndex"] = pageIndex.ToString();
            requestParams["pageSize"] = pageSize.ToString();
            // Unlike GetInventoryRecord, searchValue is sent under "searchValue" rather than
            // "skuCode"; searchType goes out by enum member name.
            requestParams["searchValue"] = searchValue;
            requestParams["orderBy"] = orderBy.ToString();
            requestParams["sku"] = sku;
            requestParams["productId"] = productId?.ToString();
            requestParams["searchType"] = searchType.ToString();
            return ContractHelper.Deserialize<ListResult<InventoryEntity>>(ContractHelper.ExecMethod(_serviceUrl, "GetInventoryRecord2", _member, requestParams));
        }

        /// <summary>
        /// 获取库存流水新版
        /// </summary>
        public ListResult<InventoryEntity> GetInventoryRecord3(int pageIndex, int pageSize, long? productId, InventoryRecordFilter recordFilter)
        {
            // Same paging bounds as the other record queries.
            if (pageIndex <= 0)
            {
                throw new ArgumentNullException("pageIndex");
            }
            if (pageSize < 10 || pageSize > 100)
            {
                throw new ArgumentNullException("pageSize");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["pageIndex"] = pageIndex.ToString();
            requestParams["pageSize"] = pageSize.ToString();
            // All filtering apart from productId travels inside the serialized recordFilter, and a
            // null filter is handed to Serialize unchanged.
            requestParams["recordFilter"] = ContractHelper.Serialize(recordFilter);
            requestParams["productId"] = productId?.ToString();
            return ContractHelper.Deserialize<ListResult<InventoryEntity>>(ContractHelper.ExecMethod(_serviceUrl, "GetInventoryRecord3", _member, requestParams));
        }
        /// <summary>
        /// 更新或添加虚拟产品
        /// </summary>
        /// <param name="isReplaceQuantit">是否替换</param>
        public bool SaveMixSkuInfo(VirtualSku entity, InventoryEntity[] inventoryEntities, bool isReplaceQuantit)
        {
            // No validation. The flag's key is "isReplaceQuantit", matching the parameter name,
            // and its value is sent as "True" or "False".
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["entity"] = ContractHelper.Serialize(entity);
            requestParams["inventoryEntities"] = ContractHelper.Serialize(inventoryEntities);
            requestParams["isReplaceQuantit"] = isReplaceQuantit.ToString();
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "SaveMixSkuInfo", _member, requestParams));
        }

        /// <summary>  
        /// 根据套装Id删除套装
        /// </summary>
        public bool DelPackageByPackageNo(string[] packageNos)
        {
            // Only a null array throws; an empty array is serialized and sent.
            if (packageNos == null)
            {
                throw new ArgumentNullException("packageNos");
            }

            NameValueCollection requestParams = new NameValueCollection();
            requestParams["packageNos"] = ContractHelper.Serialize(packageNos);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "DelPackageByPackageNo", _member, requestParams));
        }
        /// <summary>
        /// 设置产品库存状态
        /// </summary>
        /// <param name="productId">产品Id</param>
        /// <param name="shortageWarning">库存预警状态</param>
        /// <returns>是否成功</returns>
        public bool SetPurchaseQuantity(long productId, ShortageWarningEnum shortageWarning)
        {
            // Only exactly zero throws, so negative ids pass; shortageWarning goes out by enum
            // member name.
            if (productId == 0)
            {
                throw new ArgumentNullException("productId");
            }
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["productId"] = productId.ToString();
            requestParams["shortageWarning"] = shortageWarning.ToString();
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "SetPurchaseQuantity", _member, requestParams));
        }
    }
}
