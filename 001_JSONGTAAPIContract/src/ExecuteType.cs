using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 执行类型
    /// </summary>
    [DataContract]
    public enum ExecuteType
    {
        /// <summary>
        /// 上架
        /// </summary>
        [Display(Name = "上架")]
        [EnumMember]
        Online = 0,
        /// <summary>
        /// 下架
        /// </summary>
        [Display(Name = "下架")]
        [EnumMember]
        Offline = 1
    }
}
