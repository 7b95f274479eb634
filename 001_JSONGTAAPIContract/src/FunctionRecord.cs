using System;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 功能统计
    /// </summary>
    [DataContract]
    public class FunctionRecord
    {
        /// <summary>
        /// 模块Id
        /// </summary>
        [DataMember]
        public int FunctionId { get; set; }

        /// <summary>
        /// 记录时间
        /// </summary>
        [DataMember]
        public DateTime RecordTime { get; set; }
    }
}
