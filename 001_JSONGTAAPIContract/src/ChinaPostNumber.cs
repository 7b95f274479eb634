using System;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 国际标准邮件动单号
    /// </summary>
    [DataContract]
    public class ChinaPostNumber
    {
        /// <summary>
        /// 邮件动单号信息
        /// </summary>
        [DataMember]
        public string Number { get; set; }

        /// <summary>
        /// 动单号信息创建时间 
        /// </summary>
        [DataMember]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 拥有该动单号的用户 
        /// 采取拼接格式 财务邮件接口的：MD5(clientRefNo)[0:3] + 平台标识 + 用户名称
        /// </summary>
        [DataMember]
        public string UserName { get; set; }

        /// <summary>
        /// 动单号的使用时间 如果UserName为空或者null 表示该动单号没有被使用 
        /// </summary>
        [DataMember]
        public DateTime? UsedTime { get; set; }
    }
}
