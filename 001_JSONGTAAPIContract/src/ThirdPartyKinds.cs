using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 第三方类型
    /// </summary>
    [DataContract]
    public enum ThirdPartyKinds : byte
    {
        ///<summary>
        /// 无
        ///</summary>
        None,
        ///<summary>
        /// QQ
        ///</summary>
        QQ,
        ///<summary>
        /// 新浪微博
        ///</summary>
        Sina,
        ///<summary>
        /// 微信登录
        ///</summary>
        WeiXin,
        ///<summary>
        /// 未知，即 None
        ///</summary>
        Unknown = None,
    }

}
