using JSON.GTA.API.Contract.Entity;
using System;
namespace JSON.GTA.API.Contract.Interface
{
    /// <summary>
    /// 通知公告业务接口
    /// Read, list and manage notices; ListResult carries one page of results.
    /// </summary>
    public interface IGtaNotice
    {
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns></returns>
        bool Delete(int id);

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns></returns>
        GtaNotice Get(int id);

        /// <summary>
        /// QT软件启动自动更新指定版本公告
        /// </summary>
        /// <param name="Version">软件版本编号</param>
        /// <returns></returns>
        GtaNotice GetAnnouncementVersion(int Version);

        /// <summary>
        /// GetList returns up to size notices of one type; Query and QueryALL page by size and
        /// index, and QueryALL ignores type.
        /// 查询集合
        /// </summary>
        /// <param name="size">每页显示数</param>
        /// <param name="type">查询类型</param>
        /// <returns></returns>
        GtaNotice[] GetList(int size, GtaNoticeType type);

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="size">每页显示数</param>
        /// <param name="index">当前页数</param>
        /// <param name="type">查询类型</param>
        /// <returns></returns>
        ListResult<GtaNotice> Query(int size, int index, GtaNoticeType type);

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="size">每页显示数</param>
        /// <param name="index">当前页数</param>
        /// <returns></returns>
        ListResult<GtaNotice> QueryALL(int size, int index);

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="notice">新增数据</param>
        /// <returns></returns>
        bool Save(GtaNotice notice);

        /// <summary>
        /// 改变是否启用
        /// </summary>
        /// <param name="id">编号</param>
        /// <param name="isDisplay">是否启用</param>
        /// <returns></returns>
        bool SetIsDisplay(int id, bool isDisplay);

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="notice">修改数据</param>
        /// <returns></returns>
        bool Update(GtaNotice notice);
    }
}
