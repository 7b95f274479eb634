using System;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 华为授权码数据
    /// </summary>
    [DataContract]
    public class HWMemberInfo
    {
        /// <summary>
        /// 华为授权码
        /// </summary>
        [DataMember]
        public string HwGuid { get; set; }

        /// <summary>
        /// 授权会员标识
        /// </summary>
        [DataMember]
        public int MemberId { get; set; }

        /// <summary>
        /// 授权时间
        /// </summary>
        [DataMember]
        public DateTime? CreateTime { get; set; }

        /// <summary>
        /// 授权码状态
        /// </summary>
        [DataMember]
        public int AuthState { get; set; }
    }
}
