/*
 * Client proxy for product relations and category mappings against the product handler. Each
 * method serializes its single argument under a fixed key, makes one ContractHelper.ExecMethod
 * call with the stored MemberInfo, and deserializes the reply into the return type. The category
 * Select methods take and return the same type. The reply is read from the response and is not
 * written into the argument. All methods except InsertPmsProductData reject a null argument first.
 * QueryRelationRecord is the only call that asks for the Base64 format.
 */
namespace JSON.GTA.API.Contract
{
    using JSON.GTA.API.Contract.Entity;
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    /// <summary>
    ///  商品对应关系
    /// </summary>
    public class PmsProductClient : IPmsProduct
    {
        protected readonly MemberInfo _member;
        protected readonly string _serviceUrl;

        public PmsProductClient(string serviceUrl, MemberInfo member)
        {
            // "PmsProduct.ashx" is appended directly to serviceUrl, so the base must end with its
            // separator.
            this._serviceUrl = serviceUrl + "PmsProduct.ashx";
            this._member = member;
        }

        /// <summary>
        /// No null check is made here; a null relation is handed to ContractHelper.Serialize and
        /// its output is sent under "pmsProductsRelation".
        /// </summary>
        public bool InsertPmsProductData(PmsProRelationInfo pmsProductsRelation)
        {
            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["pmsProductsRelation"] = ContractHelper.Serialize(pmsProductsRelation);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "InsertPmsProductData", this._member,
                parameters, (byte)ContractHelper.TransFormat.Json));
        }
        /// <summary>
        /// Returns an int deserialized from the reply; what the number means is decided by the
        /// handler.
        /// </summary>
        public int SelectPMSProductRelation(RelationProduct product)
        {

            if (product == null)
            {
                throw new ArgumentNullException("product");
            }
            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["product"] = ContractHelper.Serialize(product);

            return ContractHelper.Deserialize<int>(ContractHelper.ExecMethod(_serviceUrl, "SelectPMSProductRelation", this._member,
                parameters, (byte)ContractHelper.TransFormat.Json));
        }

        /// <summary>
        /// Takes the same input under the same key "product" as SelectPMSProductRelation. It calls
        /// the remote method "SelectPMSProductRelationAli" and returns a full PMSProductImportInfo
        /// instead of an int.
        /// </summary>
        public PMSProductImportInfo SelectPMSProductRelationAli(RelationProduct product)
        {
            if (product == null)
            {
                throw new ArgumentNullException("product");
            }
            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["product"] = ContractHelper.Serialize(product);
            return ContractHelper.Deserialize<PMSProductImportInfo>(ContractHelper.ExecMethod(_serviceUrl, "SelectPMSProductRelationAli"
                , this._member, parameters, (byte)ContractHelper.TransFormat.Json));
        }
        /// <summary>
        /// Only null is rejected, so an empty list is still sent. The reply is requested in Base64
        /// and deserialized into a List.
        /// </summary>
        public List<PMSProductImportInfo> QueryRelationRecord(List<RelationProduct> products)
        {
            if (products == null)
            {
                throw new ArgumentNullException("products");
            }
            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["products"] = ContractHelper.Serialize(products);

            return ContractHelper.Deserialize<List<PMSProductImportInfo>>(ContractHelper.ExecMethod(_serviceUrl, "QueryRelationRecord", this._member,
                parameters, (byte)ContractHelper.TransFormat.Base64));
        }


        /// <summary>
        /// The remote method name is spelled "RepetrChineseCategory" here and must match the
        /// handler exactly. The category is sent whole and a bool comes back.
        /// </summary>
        public bool RepetrChineseCategory(ChineseCategory chineseCategories)
        {
            if (chineseCategories == null)
            {
                throw new ArgumentNullException("chineseCategories");
            }
            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["chineseCategories"] = ContractHelper.Serialize(chineseCategories);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "RepetrChineseCategory", this._member,
                parameters, (byte)ContractHelper.TransFormat.Json));
        }

        /// <summary>
        /// Uses the same key "chineseCategories" as RepetrChineseCategory and returns the
        /// ChineseCategory read from the reply.
        /// </summary>
        public ChineseCategory SelectChineseCategory(ChineseCategory chineseCategories)
        {
            if (chineseCategories == null)
            {
                throw new ArgumentNullException("chineseCategories");
            }

            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["chineseCategories"] = ContractHelper.Serialize(chineseCategories);
            return ContractHelper.Deserialize<ChineseCategory>(ContractHelper.ExecMethod(_serviceUrl, "SelectChineseCategory",
                this._member, parameters, (byte)ContractHelper.TransFormat.Json));
        }
        /// <summary>
        /// Rejects null, then sends the map under "categoryMap" and returns the handler's bool.
        /// </summary>
        public bool SaveCategoryMap(CategoryMap categoryMap)
        {
            if (categoryMap == null)
            {
                throw new ArgumentNullException("categoryMap");
            }
            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["categoryMap"] = ContractHelper.Serialize(categoryMap);
            return ContractHelper.Deserialize<bool>(ContractHelper.ExecMethod(_serviceUrl, "SaveCategoryMap", this._member,
                parameters, (byte)ContractHelper.TransFormat.Json));
        }
        /// <summary>
        /// SelectCategoryMap and SelectAttrMap send the same key and type and differ only in the
        /// remote method name they call.
        /// </summary>
        public CategoryMap SelectCategoryMap(CategoryMap categoryMap)
        {
            if (categoryMap == null)
            {
                throw new ArgumentNullException("categoryMap");
            }
            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["categoryMap"] = ContractHelper.Serialize(categoryMap);
            return ContractHelper.Deserialize<CategoryMap>(ContractHelper.ExecMethod(_serviceUrl, "SelectCategoryMap",
                this._member, parameters, (byte)ContractHelper.TransFormat.Json));
        }
        /// <summary>
        /// Same guard and key as SelectCategoryMap, but the reply comes from "SelectAttrMap".
        /// </summary>
        public CategoryMap SelectAttrMap(CategoryMap categoryMap)
        {
            if (categoryMap == null) { throw new ArgumentNullException("categoryMap"); }
            var parameters = new System.Collections.Specialized.NameValueCollection();
            parameters["categoryMap"] = ContractHelper.Serialize(categoryMap);
            return ContractHelper.Deserialize<CategoryMap>(ContractHelper.ExecMethod(_serviceUrl, "SelectAttrMap",
                 this._member, parameters, (byte)ContractHelper.TransFormat.Json));

        }


    }
}
