using System.Collections.Generic;

namespace JSON.GTA.API.Contract.Interface
{
    /// <summary>
    /// 配货单地址信息操作接口
    /// </summary>
    public interface IAddressInfo
    {

        /// <summary>
        /// 添加地址配置信息
        /// </summary>
        bool AddAddressInfo(AddressInfo addressInfo);

        /// <summary>
        /// 更新地址配置信息
        /// </summary>
        bool UpdateAddressInfo(AddressInfo addressInfo);

        /// <summary>
        /// 根据ID地址配置信息
        /// </summary>
        bool DeleteAddressInfo(int id);

        /// <summary>
        /// 获取地址信息 根据类型
        /// </summary>
        List<AddressInfo> GetAddressInfoList(int memberId);
    }
}
