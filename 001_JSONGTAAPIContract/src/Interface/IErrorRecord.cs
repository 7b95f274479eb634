namespace JSON.GTA.API.Contract.Interface
{
    /// <summary>
    /// 错误日志业务接口
    /// Sends a client error report tagged with the client version.
    /// </summary>
    public interface IErrorRecord
    {
        /// <summary>
        /// 保存错误日志
        /// </summary>
        /// <param name="version"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        bool Save(string version, string message);
    }
}
