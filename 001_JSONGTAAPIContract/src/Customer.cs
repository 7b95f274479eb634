using System;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 客户
    /// </summary>
    [DataContract]
    public class Customer
    {
        /// <summary>
        /// 客户ID
        /// </summary>
        [DataMember]
        public long Id { get; set; }

        /// <summary>
        /// 平台标识
        /// </summary>
        [DataMember]
        public string EShopType { get; set; }

        /// <summary>
        /// 客户在系统里唯一标识
        /// </summary>
        [DataMember]
        public string CustomerOnlineId { get; set; }

        /// <summary>
        /// 购买客户名称
        /// </summary>
        [DataMember]
        public string CustomerName { get; set; }

        /// <summary>
        /// 手机号
        /// </summary>
        [DataMember]
        public string Phone { get; set; }

        /// <summary>
        /// 邮箱
        /// </summary>
        [DataMember]
        public string Email { get; set; }

        /// <summary>
        /// 客服账户的ID
        /// </summary>
        [DataMember]
        public int MemberId { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [DataMember]
        public DateTime? CreatedDateTime { get; set; }

        /// <summary>
        /// 国家编码
        /// </summary>
        [DataMember]
        public string CountryCode { get; set; }
    }
}
