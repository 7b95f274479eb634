/*
 * Serializable member mark with two int sequence numbers, a short title, an Assembly string and
 * two optional timestamps; Clone returns a MemberwiseClone copy and ignores its deep argument, so
 * every field of the copy equals the original's.
 */
using System;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 会员标记
    /// </summary>
    [DataContract]
    public class MemberMark
    {
        [DataMember]
        public int SeqId { get; set; }

        [DataMember]
        public int LocalSeqId { get; set; }

        [DataMember]
        public string ShortTitle { get; set; }

        [DataMember]
        public string Assembly { get; set; }

        [DataMember]
        public DateTime? MarkDateTime { get; set; }

        [DataMember]
        public DateTime? ExpirationTime { get; set; }

        /// <summary>
        /// 复制标记；所有成员都是值或不可变的字符串，深浅复制结果相同
        /// </summary>
        public MemberMark Clone(bool deep)
        {
            return (MemberMark)this.MemberwiseClone();
        }
    }
}
