/*
 * Client-side proxy for package operations. Each public method checks its arguments locally and
 * packs them into a NameValueCollection. It then makes one ContractHelper.ExecMethod call against
 * the package handler address, passing the stored MemberInfo, and deserializes the reply into the
 * declared return type. Values go to the handler in one of two ways: through
 * ContractHelper.Serialize, or as raw text for some ids and plain strings. The key names and
 * encodings therefore have to match what the handler reads. Single-package detail and product
 * queries, and QueryPackageDetails and QueryPackageDetails2, request the Base64 transfer format;
 * the rest use Json. The client keeps nothing between calls beyond the two readonly fields set in
 * the constructor, so calls can be made in any order.
 */
namespace JSON.GTA.API.Contract
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;


    /// <summary>
    /// 包裹管理
    /// </summary>
    public class MsPackageClient : IMsPackage
    {
        /// <summary>
        /// Passed unchanged as the member argument of every ExecMethod call in this class; the
        /// class itself never reads or replaces it.
        /// </summary>
        protected readonly MemberInfo _member;
        /// <summary>
        /// Full handler address, fixed at construction. Every remote call in this class goes to it
        /// and differs only in the method name and parameters.
        /// </summary>
        protected readonly string _serviceUrl;


        /// <summary>
        /// The handler file name is appended by plain concatenation, so serviceUrl must already end
        /// with its path separator. A base of "api/" gives "api/MsPackageHandler.ashx", while "api"
        /// would give "apiMsPackageHandler.ashx". The member is stored as given, with no null
        /// check.
        /// </summary>
        public MsPackageClient(string serviceUrl, MemberInfo member)
        {
            this._serviceUrl = serviceUrl + "MsPackageHandler.ashx";
            this._member = member;
        }

        /// <summary>
        /// There is no null check here, so a null package is handed to ContractHelper.Serialize as
        /// is and whatever that yields is sent under "package". The remote method name "AddPackage"
        /// is shared with the overload that takes order ids.
        /// </summary>
        public bool AddPackage(MsPackageDetail package)

        {
            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["package"] = ContractHelper.Serialize(package);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "AddPackage", this._member, parameters, (byte)ContractHelper.TransFormat.Json));
        }
        /// <summary>
        /// Returns the product as the handler sends it back, deserialized from the response. The
        /// argument is only serialized and is not updated by this method, so callers must use the
        /// return value to see what was stored.
        /// </summary>
        public MsPackageProduct AddPackageProduct(MsPackageProduct product)
        {
            if (product == null)
            {
                throw new ArgumentNullException("product");
            }
            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["product"] = ContractHelper.Serialize(product);
            return ContractHelper.Deserialize<MsPackageProduct>(ContractHelper.ExecMethod(this._serviceUrl, "AddPackageProduct", this._member, parameters, (byte)ContractHelper.TransFormat.Json));
        }
        /// <summary>
        /// An id of zero or below fails with ArgumentException before any request is made. The id
        /// is sent as plain decimal text under the key "productId", not "packageProductId".
        /// </summary>
        public bool DeletePackageProduct(long packageProductId)
        {
            if (packageProductId <= 0L)
            {
                throw new ArgumentException("packageProductId 的值必须大于0");
            }
            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["productId"] = packageProductId.ToString();
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "DeletePackageProduct", this._member, parameters, (byte)ContractHelper.TransFormat.Json));
        }
        /// <summary>
        /// Uses the same positive-id guard as DeletePackageProduct. The id goes as plain ToString
        /// text, and the reply is requested in the Base64 transfer format.
        /// </summary>
        public MsPackageDetail GetPackageDetail(long packageId)
        {
            if (packageId <= 0L)
            {
                throw new ArgumentException("packageId 的值必须大于0");
            }
            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["packageId"] = packageId.ToString();
            return ContractHelper.Deserialize<MsPackageDetail>(ContractHelper.ExecMethod(this._serviceUrl, "GetPackageDetail", this._member, parameters, (byte)ContractHelper.TransFormat.Base64));
        }
        /// <summary>
        /// A merge needs at least two package ids. A null array throws ArgumentNullException, and
        /// an array of length 0 or 1 throws ArgumentException. The ids themselves are not checked
        /// for sign or duplicates before the array is serialized as one value.
        /// </summary>
        public bool MergePackage(long[] packages)
        {
            if (packages == null)
            {
                throw new ArgumentNullException("packages");
            }
            if (packages.Length < 2)
            {
                throw new ArgumentException("packages 包裹数量必须大于1");
            }
            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["packages"] = ContractHelper.Serialize(packages);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "MergePackage", this._member, parameters, (byte)ContractHelper.TransFormat.Json));
        }
        /// <summary>
        /// No local validation is done; even the bool flag goes through ContractHelper.Serialize.
        /// The result is whatever receiver-to-string-array mapping the handler returns.
        /// </summary>
        public Dictionary<MsPackageReceiver, string[]> MergeAllPackage(bool isReMerge)
        {
            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["isReMerge"] = ContractHelper.Serialize(isReMerge);
            return ContractHelper.Deserialize<Dictionary<MsPackageReceiver, string[]>>(ContractHelper.ExecMethod(this._serviceUrl, "MergeAllPackage", this._member, parameters, (byte)ContractHelper.TransFormat.Json));
        }
        /// <summary>
        /// A null shop throws ArgumentNullException. A packageId of zero or below also throws
        /// ArgumentNullException rather than ArgumentException, so code that catches by exception
        /// type must allow for that. All three values, including the bool flag, are serialized
        /// before sending.
        /// </summary>
        public bool PlatformDelivery(MsShop shop, long packageId, bool isFakeDelivery)
        {
            if (shop == null)
            {
                throw new ArgumentNullException("shop");
            }
            if (packageId <= 0L)
            {
                throw new ArgumentNullException("packageId");
            }

            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["shop"] = ContractHelper.Serialize(shop);
            parameters["packageId"] = ContractHelper.Serialize(packageId);
            parameters["isFakeDelivery"] = ContractHelper.Serialize(isFakeDelivery);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "PlatformDelivery", this._member, parameters, (byte)ContractHelper.TransFormat.Json));
        }
        /// <summary>
        /// Null and empty arrays fail locally; a single id is enough. The ids go as one serialized
        /// value, and the reply is requested in Base64.
        /// </summary>
        public MsPackageDetail[] QueryPackageDetails(long[] packageIds)
        {
            if (packageIds == null)
            {
                throw new ArgumentNullException("packageIds");
            }
            if (packageIds.Length == 0)
            {
                throw new ArgumentException("packageIds 长度必须大于0");
            }
            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["packageIds"] = ContractHelper.Serialize(packageIds);
            return ContractHelper.Deserialize<MsPackageDetail[]>(ContractHelper.ExecMethod(this._serviceUrl, "QueryPackageDetails", this._member, parameters, (byte)ContractHelper.TransFormat.Base64));
        }

        /// <summary>
        /// Has the same guards, key and Base64 format as QueryPackageDetails and differs only in
        /// the remote method name "QueryPackageDetails2". Any difference between the two results
        /// comes from the handler.
        /// </summary>
        public MsPackageDetail[] QueryPackageDetails2(long[] packageIds)
        {
            if (packageIds == null)
            {
                throw new ArgumentNullException("packageIds");
            }
            if (packageIds.Length == 0)
            {
                throw new ArgumentException("packageIds 长度必须大于0");
            }
            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["packageIds"] = ContractHelper.Serialize(packageIds);
            return ContractHelper.Deserialize<MsPackageDetail[]>(ContractHelper.ExecMethod(this._serviceUrl, "QueryPackageDetails2", this._member, parameters, (byte)ContractHelper.TransFormat.Base64));
        }
        /// <summary>
        /// Uses the positive-id guard and sends the id as raw text. The product array is requested
        /// in the Base64 format.
        /// </summary>
        public MsPackageProduct[] QueryPackageProducts(long packageId)
        {
            if (packageId <= 0L)
            {
                throw new ArgumentException("packageId 的值必须大于0");
            }

            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["packageId"] = packageId.ToString();
            return ContractHelper.Deserialize<MsPackageProduct[]>(ContractHelper.ExecMethod(this._serviceUrl, "QueryPackageProducts", this._member, parameters, (byte)ContractHelper.TransFormat.Base64));
        }
        /// <summary>
        /// The condition must be non-null and pageSize must be at least 1. There is no upper limit
        /// on pageSize here.
        /// </summary>
        public ListResult<MsPackage> QueryPackages(int pageIndex, int pageSize, MsPackageCondition condition)
        {
            if (condition == null)
            {
                throw new ArgumentNullException("condition");
            }
            if (pageSize <= 0)
            {
                throw new ArgumentException("pageSize 的值必须大于0");
            }

            // Page indexes of zero or below are moved to the first page instead of being rejected.
            // For example, pageIndex 0 or -5 is sent as "1", while 3 is sent unchanged, so pages
            // are 1-based.
            pageIndex = pageIndex <= 0 ? 1 : pageIndex;

            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["pageIndex"] = pageIndex.ToString();
            parameters["pageSize"] = pageSize.ToString();
            parameters["condition"] = ContractHelper.Serialize(condition);
            return ContractHelper.Deserialize<ListResult<MsPackage>>(ContractHelper.ExecMethod(this._serviceUrl, "QueryPackages", this._member, parameters, (byte)ContractHelper.TransFormat.Json));
        }
        /// <summary>
        /// A null, empty or whitespace-only name throws ArgumentNullException. A valid name is sent
        /// raw, without ContractHelper.Serialize.
        /// </summary>
        public string[] QueryLogisticsNo(string BName)
        {
            if (string.IsNullOrWhiteSpace(BName))
            {
                throw new ArgumentNullException("BName");
            }
            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["BName"] = BName;
            return ContractHelper.Deserialize<string[]>(ContractHelper.ExecMethod(this._serviceUrl, "QueryLogisticsNo", this._member, parameters, (byte)ContractHelper.TransFormat.Json));
        }
        /// <summary>
        /// Neither argument is checked here. A null or empty id array is serialized and left to the
        /// handler to accept or refuse.
        /// </summary>
        public bool SetPackageStatus(long[] pIds, MsPackageStatus status)
        {
            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["pIds"] = ContractHelper.Serialize(pIds);
            parameters["status"] = ContractHelper.Serialize(status);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "SetPackageStatus", this._member, parameters, (byte)ContractHelper.TransFormat.Json));
        }
        /// <summary>
        /// Despite its name, packages is a single package id and must be positive.
        /// splitProducts.Length is read directly, so a null array raises NullReferenceException,
        /// and an empty array throws ArgumentException.
        /// </summary>
        public bool SplitPackage(long packages, SplitProduct[] splitProducts)
        {
            if (packages <= 0L)
            {
                throw new ArgumentException("packages 的值必须大于0");
            }
            if (splitProducts.Length == 0)
            {
                throw new ArgumentException("splitProducts 长度必须大于0");
            }

            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["packages"] = ContractHelper.Serialize(packages);
            parameters["splitProducts"] = ContractHelper.Serialize(splitProducts);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "SplitPackage", this._member, parameters, (byte)ContractHelper.TransFormat.Json));
        }
        /// <summary>
        /// Follows the same shape as AddPackageProduct: a null guard, the object serialized under
        /// "product", and the handler's returned copy as the result.
        /// </summary>
        public MsPackageProduct UpdatePackageProduct(MsPackageProduct product)
        {
            if (product == null)
            {
                throw new ArgumentNullException("product");
            }
            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["product"] = ContractHelper.Serialize(product);
            return ContractHelper.Deserialize<MsPackageProduct>(ContractHelper.ExecMethod(this._serviceUrl, "UpdatePackageProduct", this._member, parameters, (byte)ContractHelper.TransFormat.Json));
        }
        /// <summary>
        /// The receiver is sent whole under "receiver", and the method returns the receiver
        /// deserialized from the reply, not the argument.
        /// </summary>
        public MsPackageReceiver UpdatePackageReceiver(MsPackageReceiver receiver)
        {
            if (receiver == null)
            {
                throw new ArgumentNullException("receiver");
            }
            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["receiver"] = ContractHelper.Serialize(receiver);
            return ContractHelper.Deserialize<MsPackageReceiver>(ContractHelper.ExecMethod(this._serviceUrl, "UpdatePackageReceiver", this._member, parameters, (byte)ContractHelper.TransFormat.Json));
        }
        /// <summary>
        /// Rejects null, then sends the whole package under "package" and returns the handler's
        /// bool.
        /// </summary>
        public bool UpdatePackageInfo(MsPackage package)
        {
            if (package == null) throw new ArgumentNullException("package");
            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["package"] = ContractHelper.Serialize(package);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "UpdatePackageInfo", this._member, parameters, (byte)ContractHelper.TransFormat.Json));
        }

        /// <summary>
        /// This overload calls the same remote name "AddPackage" as AddPackage(MsPackageDetail), so
        /// the handler can only tell them apart by which key is present ("orderIds" or "package").
        /// Null and empty arrays both throw ArgumentNullException. Count() is the LINQ extension
        /// and gives the same value as Length for an array.
        /// </summary>
        public bool AddPackage(long[] orderIds)
        {
            if (orderIds == null || orderIds.Count() == 0)
            {
                throw new ArgumentNullException("orderIds");
            }

            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["orderIds"] = ContractHelper.Serialize(orderIds);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "AddPackage", this._member, parameters, (byte)ContractHelper.TransFormat.Json));
        }

        public bool SetMark(Dictionary<long, IList<MemberMark>> dic)
        {

            // An empty dictionary is treated like null and throws before any request. A non-empty
            // one is serialized whole into the single value "dic", so every id and its marks
            // travel in one call.
            if (dic == null || dic.Count == 0)
            {
                throw new ArgumentNullException("dic");
            }

            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["dic"] = ContractHelper.Serialize(dic);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "SetMark", this._member,
                parameters, (byte)ContractHelper.TransFormat.Json));
        }

        /// <summary>
        /// 更新物流信息包括退货、换货生成的包裹
        /// </summary>
        /// <param name="PackageId">包裹编号</param>
        /// <param name="LogisticsNo">物流单号</param>
        /// <param name="LogisticsType">物流类型</param>
        /// <param name="LogisticsCompany">物流公司</param>
        /// <param name="LogisticsChannel">物流通道</param>
        /// <param name="Weight">重量</param>
        /// <param name="Freight">运费</param>
        /// <param name="TrackingUri">物流追朔地址</param>
        /// <param name="LogisticsRemark">物流备注</param>
        /// <param name="Remark1">备注</param>
        /// <param name="Remark2">备注2</param>
        /// <param name="Remark3">备注3</param>
        /// <param name="Remark4">备注4</param>
        /// <param name="DeclaredValue">出口申报价</param>
        public bool UpdateLogisticsInfo(long PackageId, string LogisticsNo, short LogisticsType, int LogisticsCompany, string LogisticsChannel, int Weight, decimal Freight, string TrackingUri, string LogisticsRemark, string Remark1, string Remark2, string Remark3, string Remark4, decimal? DeclaredValue)
        {
            // Ids below 1 throw ArgumentNullException. No other argument is checked, so null
            // strings and a null DeclaredValue are serialized as they are.
            if (PackageId < 1)
            {
                throw new ArgumentNullException("PackageId");
            }
            // Each of the fourteen arguments goes through ContractHelper.Serialize under a key
            // string spelled like its parameter name. Renaming a parameter leaves the sent keys
            // alone, but editing a key string changes what the handler receives.
            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["PackageId"] = ContractHelper.Serialize(PackageId);
            parameters["LogisticsNo"] = ContractHelper.Serialize(LogisticsNo);
            parameters["LogisticsType"] = ContractHelper.Serialize(LogisticsType);
            parameters["LogisticsCompany"] = ContractHelper.Serialize(LogisticsCompany);
            parameters["LogisticsChannel"] = ContractHelper.Serialize(LogisticsChannel);
            parameters["Weight"] = ContractHelper.Serialize(Weight);
            parameters["Freight"] = ContractHelper.Serialize(Freight);
            parameters["TrackingUri"] = ContractHelper.Serialize(TrackingUri);
            parameters["LogisticsRemark"] = ContractHelper.Serialize(LogisticsRemark);
            parameters["Remark1"] = ContractHelper.Serialize(Remark1);
            parameters["Remark2"] = ContractHelper.Serialize(Remark2);
            parameters["Remark3"] = ContractHelper.Serialize(Remark3);
            parameters["Remark4"] = ContractHelper.Serialize(Remark4);
            parameters["DeclaredValue"] = ContractHelper.Serialize(DeclaredValue);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "UpdateLogisticsInfo", this._member, parameters, (byte)ContractHelper.TransFormat.Json));

        }

        /// <summary>
        /// 获取包裹收件人地址
        /// </summary>
        /// <param name="packageId">包裹编号</param>
        /// <returns></returns>
        public MsPackageReceiver GetPackageReceiver(long packageId)
        {
            // Ids below 1 throw ArgumentNullException. Unlike GetPackageDetail, the id goes
            // through ContractHelper.Serialize rather than ToString, and the reply uses Json.
            if (packageId < 1)
            {
                throw new ArgumentNullException("packageId");
            }
            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["packageId"] = ContractHelper.Serialize(packageId);
            return ContractHelper.Deserialize<MsPackageReceiver>(ContractHelper.ExecMethod(this._serviceUrl, "GetPackageReceiver", this._member, parameters, (byte)ContractHelper.TransFormat.Json));

        }

        /// <summary>
        /// 修改包裹的备注
        /// </summary>
        /// <param name="packageId">包裹编号</param>
        /// <param name="remark">备注</param>
        /// <returns></returns>
        public bool UpdatePackageRemark(long packageId, string remark)
        {
            // Only the id is checked; a null or empty remark is serialized and sent, so clearing a
            // remark is not blocked here.
            if (packageId < 1)
            {
                throw new ArgumentNullException("packageId");
            }
            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["packageId"] = ContractHelper.Serialize(packageId);
            parameters["remark"] = ContractHelper.Serialize(remark);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(this._serviceUrl, "UpdatePackageRemark", this._member, parameters, (byte)ContractHelper.TransFormat.Json));

        }
        /// <summary>
        /// 查询包裹明细  公开接口兼容
        /// </summary>
        /// <param name="LogisticsNo">物流单号</param>
        /// <param name="LocalStatus">包裹状态</param>
        /// <returns></returns>
        public MsPackageDetail[] GetPackageDetailByLogisticsNo(string LogisticsNo, MsPackageStatus LocalStatus)
        {
            // IsNullOrEmpty is used, so a whitespace-only number passes this guard, whereas
            // QueryLogisticsNo rejects whitespace. The status enum is serialized alongside the
            // number.
            if (string.IsNullOrEmpty(LogisticsNo))
                throw new ArgumentNullException("LogisticsNo");
            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["LogisticsNo"] = ContractHelper.Serialize(LogisticsNo);
            parameters["LocalStatus"] = ContractHelper.Serialize(LocalStatus);
            return ContractHelper.Deserialize<MsPackageDetail[]>(ContractHelper.ExecMethod(this._serviceUrl, "GetPackageDetailByLogisticsNo",
                this._member, parameters, (byte)ContractHelper.TransFormat.Json));
        }

        /// <summary>
        /// 组合拆分包裹
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, long[]> MergeSplitPackage()
        {
            // Takes no input and passes null as the parameter collection. What goes out is then up
            // to ContractHelper.ExecMethod, along with the method name and member.
            return ContractHelper.Deserialize<Dictionary<string, long[]>>(ContractHelper.ExecMethod(this._serviceUrl, "MergeSplitPackage",
              this._member, null, (byte)ContractHelper.TransFormat.Json));
        }

    }
}
