using JSON.GTA.API.Contract.Entity;
using System;

namespace JSON.GTA.API.Contract.Interface
{
    /// <summary>
    /// 错误日志业务接口
    /// </summary>
    public interface IErrorRecord
    {
        /// <summary>
        /// 保存错误日志
        /// </summary>
        /// <param name="version"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        bool Save(String version, string message);
    }
}
