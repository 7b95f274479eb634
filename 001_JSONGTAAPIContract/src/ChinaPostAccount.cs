using System;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 中国邮政账号
    /// </summary>
    [DataContract]
    public class ChinaPostAccount
    {
        /// <summary>
        /// 客户账号的Id
        /// </summary>
        [DataMember]
        public int AccountId { get; set; }

        /// <summary>
        /// 客户账号的Key
        /// </summary>
        [DataMember]
        public string AccountKey { get; set; }

        /// <summary>
        /// 收件人账户的名称 格式：深圳（英文简称，非拼音，请看附件）+月+日+自动编号（四位）
        /// </summary>
        [DataMember]
        public string AccountName { get; set; }

        /// <summary>
        ///  寄件人账户的地址
        /// </summary>
        [DataMember]
        public string AccountAddress { get; set; }

        /// <summary>
        /// 退货单位
        /// </summary>
        [DataMember]
        public string ReturnPostOffice { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        [DataMember]
        public DateTime? UpdateTime { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [DataMember]
        public DateTime? CreateTime { get; set; }
    }
}
