using JSON.GTA.API.Contract.Entity.SkuPairing;

namespace JSON.GTA.API.Contract.Interface
{
    /// <summary>
    /// SKU绑定器
    /// </summary>
    public interface ISkuPairing
    {
        /// <summary>
        /// 分页查询
        /// </summary>
        PageResult ListPageGet(PageListRequest pageListRequest);

        /// <summary>
        /// 根据SKU筛选已绑定的所有条件
        /// </summary>
        /// <param name="skuModelRequest"></param>
        /// <returns></returns>
        SkuPairingModel GetListBySku(SkuModelRequest skuModelRequest);

        /// <summary>
        /// 删除选中的筛选
        /// </summary>
        /// <param name="deleteSelectRequest"></param>
        /// <returns></returns>
        ResponseBase<bool> DeleteSelected(DeleteSelectRequest deleteSelectRequest);

        /// <summary>
        /// 列表勾选删除或导出
        /// </summary>
        /// <param name="exportAnyAllRequest"></param>
        /// <returns></returns>
        ExportAnyAll ExportAnyAll(ExportAnyAllRequest exportAnyAllRequest);

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="addNewRequest"></param>
        /// <returns></returns>
        PlusResponse AddResponse(AddNewRequest addNewRequest);
    }
}
