using System;
using System.Runtime.Serialization;


namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 汇率
    /// </summary>
    public class ExchangeRate
    {
        /// <summary>
        /// 货币英文缩写
        /// </summary>
        [DataMember]
        public string EnName { get; set; }

        /// <summary>
        /// 录入日期
        /// </summary>
        [DataMember]
        public DateTime AddDate { get; set; }

        /// <summary>
        /// 货币中文
        /// </summary>
        [DataMember]
        public string CnName { get; set; }

        /// <summary>
        /// 汇率，100人民币可以换多少该国家货币
        /// </summary>
        [DataMember]
        public decimal Rate { get; set; }
    }
}
