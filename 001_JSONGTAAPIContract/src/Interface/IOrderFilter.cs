/*
 * Stores order filters listed by FilterType, with oftened and enable flags set per id;
 * GeneratePassword turns chosen filter ids into a string that CopyByPassword accepts.
 */
using JSON.GTA.API.Contract.Entity.Filter;
using System.Collections.Generic;

namespace JSON.GTA.API.Contract.Interface
{
    public interface IOrderFilter
    {
        List<OrderFilterInfo> GetList(FilterType filterType);

        OrderFilterInfo GetById(int id);

        int Save(OrderFilterInfo orderFilter);

        bool Update(OrderFilterInfo orderFilter);

        bool Delete(int id);

        bool SetOftened(int id, bool isOftened);

        bool SetEnable(int id, bool isEnable);

        #region 按组合一键复制

        string GeneratePassword(int[] FilterInfoIds);

        bool CopyByPassword(string password);

        #endregion
    }
}
