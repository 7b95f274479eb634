/*
 * Declares shop-scoped marketing management for modules, products, product styles, module styles,
 * module details and module–product relations, with get, add, update and delete operations. There
 * are two parallel sets: the original members and the members suffixed New inside the region. The
 * New set works on MarketingModuleNew and MarketingProductNew but shares
 * MarketingModuleProductRelation with the original set. Adding a module, product or style returns
 * a long, while adding a relation or detail returns bool, as do every update and delete.
 */
using JSON.GTA.API.Contract.Entity;
using System.Collections.Generic;

namespace JSON.GTA.API.Contract.Interface
{
    public interface IMarketing
    {
        List<MarketingModule> GetModuleList(int shopId);
        List<MarketingProduct> GetProductList(long ModuleId);
        List<MarketingProductStyle> GetProductStyleList();
        List<MarketingModuleProductRelation> GetProductRelation(long moduleId);
        /// <summary>
        /// Paged form of the relation lookup; unlike GetProductRelation, it takes the module id as
        /// an int and returns a ListResult.
        /// </summary>
        ListResult<MarketingModuleProductRelation> GetProductRelationList(int pageIndex, int pageSize, int moduleId);
        ListResult<MarketingModuleBaseInfo> GetMarketingModuleList(int pageIndex, int pageSize, int shopId);
        /// <summary>
        /// Unpaged counterpart of GetMarketingModuleList, keyed by the same shop id.
        /// </summary>
        List<MarketingModuleBaseInfo> GetMarketingModuleList2(int shopId);
        MarketingModuleDetail GetMarketingModuleDetail(long MarketingID);

        bool DelModule(long Id);
        bool DelProduct(long Id);
        bool DelProductStyle(long Id);
        /// <summary>
        /// A relation is addressed by the pair of marketing id and product id, not by a single id
        /// of its own.
        /// </summary>
        bool DelProductRelation(long marketingID, long productID);

        long AddProduct(MarketingProduct entity);
        long AddModule(MarketingModule entity);
        long AddProductStyle(MarketingProductStyle entity);
        bool AddProductRelation(MarketingModuleProductRelation entity);
        bool AddMarketingModuleDetail(MarketingModuleDetail entity);

        bool UpdateProduct(MarketingProduct entity);
        bool UpdateModule(MarketingModule entity);
        bool UpdateProductStyle(MarketingProductStyle entity);
        bool UpdateProductRelation(MarketingModuleProductRelation productRelation);
        bool UpdateMarketingModuleDetail(MarketingModuleDetail entity);


        List<MarketingModuleStyle> GetModuleStyleList();
        bool UpdateModuleStyleCount(string dataTemplateKey);
        #region 新版营销管理

        /// <summary>
        /// 获取全部块
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        List<MarketingModuleNew> GetModuleListNew(int shopId);

        /// <summary>
        /// 查询块下所有商品
        /// </summary>
        /// <param name="ModuleId"></param>
        /// <returns></returns>
        List<MarketingProductNew> GetProductListNew(long ModuleId);

        /// <summary>
        /// 查询块下所有商品Sku
        /// </summary>
        /// <param name="moduleId"></param>
        /// <returns></returns>
        List<MarketingModuleProductRelation> GetProductRelationNew(long moduleId);

        bool DelModuleNew(long Id);
        bool DelProductNew(long Id);

        bool DelProductRelationNew(long productID);
        /// <summary>
        /// These two overloads differ only in the type of the first parameter, so the type of the
        /// first argument picks the overload: DelProductRelationNew(3, 7L) binds the int shopId
        /// form, while a long variable binds marketingID.
        /// </summary>
        bool DelProductRelationNew(long marketingID, long productID);
        bool DelProductRelationNew(int shopId, long productID);

        long AddProductNew(MarketingProductNew entity);
        long AddModuleNew(MarketingModuleNew entity);
        bool AddProductRelationNew(MarketingModuleProductRelation entity);

        bool UpdateProductNew(MarketingProductNew entity);
        bool UpdateModuleNew(MarketingModuleNew entity);
        bool UpdateProductRelationNew(MarketingModuleProductRelation productRelation);

        bool UpdateModuleStyle(string josnContent, int id);

       
        //修改首块
        bool UpdateFristModuleStyle(string fristJsonContent, string firstDescribeJsonContent, int Id);


        #endregion
    }
}
