using JSON.GTA.API.Contract.Entity.Collection;
using System.Collections.Generic;
namespace JSON.GTA.API.Contract.Interface
{
    /// <summary>
    /// Lists the import records for one product.
    /// </summary>
    public interface IImportRecord
    {
        List<ImportRecordInfo> GetList(int productId);
    }
}
