using JSON.GTA.API.Contract.Entity;

namespace JSON.GTA.API.Contract.Interface
{
    /// <summary>
    /// 授权接口
    /// </summary>
    public interface IAuthorization
    {
        /// <summary>
        /// 获取授权码
        /// </summary>
        /// <param name="Identification">机器码</param>
        /// <returns></returns>
        string GetCode(long Identification);
    }
}
