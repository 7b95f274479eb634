using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 执行状态
    /// </summary>
    [DataContract]
    public enum ExecuteStatus
    {
        /// <summary>
        /// 未执行
        /// </summary>
        [Display(Name = "未执行")]
        [EnumMember]
        None = 0,
        /// <summary>
        /// 执行成功
        /// </summary>
        [Display(Name = "执行成功")]
        [EnumMember]
        Success = 1,
        /// <summary>
        /// 执行失败
        /// </summary>
        [Display(Name = "执行失败")]
        [EnumMember]
        Failure = 2
    }
}
