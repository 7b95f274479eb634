using JSON.GTA.API.Contract.Entity.Collection;
using System.Collections.Generic;
namespace JSON.GTA.API.Contract.Interface
{
    /// <summary>
    /// 导入记录业务接口
    /// Lists the import records for one product.
    /// </summary>
    public interface IImportRecord
    {
        /// <summary>
        /// 获取导入记录信息
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        List<ImportRecordInfo> GetList(int productId);
    }
}
