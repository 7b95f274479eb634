using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 校验类型
    /// </summary>
    [DataContract]
    public enum VerifyKind : byte
    {
        ///<summary>
        /// 无
        ///</summary>
        None,
        ///<summary>
        /// 注册账户
        ///</summary>
        RegisterAccount,

        ///<summary>
        /// 验证手机
        ///</summary>
        VerifyPhone,

        ///<summary>
        /// 修改密码
        ///</summary>
        ChangePassword,

        ///<summary>
        /// 登录
        ///</summary>
        Login,

        ///<summary>
        /// 未知，即 None
        ///</summary>
        Unknown = None,
    }
}
