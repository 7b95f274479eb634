using JSON.GTA.API.Contract.Entity;
using System;
namespace JSON.GTA.API.Contract.Interface
{
    /// <summary>
    /// Read, list and manage notices; ListResult carries one page of results.
    /// </summary>
    public interface IGtaNotice
    {
        bool Delete(int id);

        GtaNotice Get(int id);

        GtaNotice GetAnnouncementVersion(int Version);

        /// <summary>
        /// GetList returns up to size notices of one type; Query and QueryALL page by size and
        /// index, and QueryALL ignores type.
        /// </summary>
        GtaNotice[] GetList(int size, GtaNoticeType type);

        ListResult<GtaNotice> Query(int size, int index, GtaNoticeType type);

        ListResult<GtaNotice> QueryALL(int size, int index);

        bool Save(GtaNotice notice);

        bool SetIsDisplay(int id, bool isDisplay);

        bool Update(GtaNotice notice);
    }
}
