using System.Collections.Generic;

namespace JSON.GTA.API.Contract.Interface
{
    /// <summary>
    /// 条码打印信息操作接口
    /// </summary>
    public interface IBarcodePrinting
    {

        /// <summary>
        /// 修改内容
        /// </summary>
        bool Update(BarcodePrintingData data);

        /// <summary>
        /// 根据ID删除
        /// </summary>
        bool Delete(int Id);
        /// <summary>
        /// 添加
        /// </summary>
        bool Add(BarcodePrintingData data);

        /// <summary>
        /// 获取列表
        /// </summary>
        List<BarcodePrintingData> GetList();

    }
}
