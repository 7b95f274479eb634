using System.Collections.Generic;
using JSON.GTA.API.Contract.Entity.Collection;

namespace JSON.GTA.API.Contract.Interface
{
    /// <summary>
    /// 采集箱业务接口
    /// </summary>
    public interface ICollectionBox
    {
        /// <summary>
        /// 删除采集信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        bool Delete(int id);

        /// <summary>
        /// 保存采集信息
        /// </summary>
        /// <param name="collectionInfo"></param>
        /// <returns></returns>
        bool Save(CollectionInfo collectionInfo);

        /// <summary>
        /// 保存采集链接信息
        /// </summary>
        /// <param name="collectionInfo"></param>
        /// <returns></returns>
        bool SaveAlibaba(CollectionInfo collectionInfo);

        /// <summary>
        /// 判断是否存在此链接
        /// </summary>
        /// <param name="platFormType"></param>
        /// <param name="identity"></param>
        /// <returns></returns>
        bool Exists(PlatFormType platFormType, string identity);

        /// <summary>
        /// 获取采集商品信息
        /// </summary>
        ///<param name="query"></param>
        /// <returns></returns>
        ListResult<ProductListInfo> GetList(QueryInfo query);

        /// <summary>
        /// 产品导入
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="collectionProductId"></param>
        /// <returns></returns>
        bool SetImport(int shopId, int collectionProductId);

        /// <summary>
        /// 根据采集的详细信息
        /// </summary>
        /// <param name="collectionProductId"></param>
        /// <returns></returns>
        ProductInfo GetById(int collectionProductId);

        /// <summary>
        /// 获取分组统计信息
        /// </summary>
        /// <returns></returns>
        List<GroupCountInfo> GetGroupCount();

        /// <summary>
        /// 获取阿里授权地址
        /// </summary>
        ///<param name="state"></param>
        /// <returns></returns>
        string GetAuthorizationUrl(string state);
        /// <summary>
        /// 获取阿里会员
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        AlibabaMember GetAccessToken(string code);
        /// <summary>
        /// 通过刷新Token获取阿里会员
        /// </summary>
        /// <param name="refreshToken"></param>
        /// <returns></returns>
        AlibabaMember GetAccessTokenByRefreshtoken(string refreshToken);
        /// <summary>
        /// 延时Token
        /// </summary>
        /// <param name="refreshToken"></param>
        /// <param name="accessToken"></param>
        /// <returns></returns>
        AlibabaMember PostponeToken(string refreshToken, string accessToken);
        /// <summary>
        /// 保存阿里会员信息
        /// </summary>
        /// <param name="member"></param>
        /// <returns></returns>
        bool SaveAliMember(AlibabaMember member);

        /// <summary>
        /// 获取全部阿里会员信息
        /// </summary>
        /// <returns></returns>
        AlibabaMember[] GetAlibabaMembers();
        /// <summary>
        /// 修改阿里会员名称
        /// </summary>
        /// <returns></returns>
        bool UpdateAliMember(AlibabaMember member);
        /// <summary>
        /// 删除阿里会员
        /// </summary>
        /// <param name="aliId"></param>
        /// <returns></returns>
        bool DeleteAliMember(long aliId);
        /// <summary>
        /// 阿里授权
        /// </summary>
        /// <param name="code"></param>
        /// <param name="aliId"></param>
        /// <returns></returns>
        string AlibabaAuthorization(string code, long aliId);
    }
}
