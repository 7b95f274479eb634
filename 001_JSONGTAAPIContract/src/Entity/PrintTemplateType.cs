using System.ComponentModel.DataAnnotations;

namespace JSON.GTA.API.Contract.Entity
{
    /// <summary>
    /// 打印模板类型
    /// </summary>
    public enum PrintTemplateType
    {
        /// <summary>
        /// 打印面单
        /// </summary>
        PrintSheet = 0,
        /// <summary>
        /// 打印标签
        /// </summary>
        PrintLabel,
    }

}
