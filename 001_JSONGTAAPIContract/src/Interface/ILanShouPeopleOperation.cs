using JSON.GTA.API.Contract.Entity;
namespace JSON.GTA.API.Contract.Interface
{
    /// <summary>
    /// 阿里授权账号
    /// Manage pickup staff records; Delete takes the whole record, not an id.
    /// </summary>
    public interface ILanShouPeopleOperation
    {
        /// <summary>
        /// 删除当个人员
        /// </summary>
        /// <param name="lanShouPeople"></param>
        /// <returns></returns>
        bool Delete(LanShouPeople lanShouPeople);

        /// <summary>
        /// 获取全部授权人
        /// </summary>
        /// <returns></returns>
        LanShouPeople[] GetLanShouPeoples();

        /// <summary>
        /// 保存当个人员
        /// </summary>
        /// <param name="lanShouPeople"></param>
        /// <returns></returns>
        bool Save(LanShouPeople lanShouPeople);

        /// <summary>
        /// 修改个人信息
        /// </summary>
        /// <param name="lanShouPeople"></param>
        /// <returns></returns>
        bool Update(LanShouPeople lanShouPeople);
    }
}
