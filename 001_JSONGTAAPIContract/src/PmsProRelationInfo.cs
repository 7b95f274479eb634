/*
 * Links a source PMS product to its counterpart on a target platform, each held as a
 * RelationProduct, along with a title and a relation count.
 */
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    ///  关系表
    /// </summary>
    [DataContract]
    public class PmsProRelationInfo
    {
        [DataMember]
        public string Title { get; set; }
        /// <summary>
        /// 关系数
        /// </summary>
        [DataMember]
        public int RelationCount { get; set; }

        /// <summary>
        /// 来源PMS产品关系
        /// </summary>
        [DataMember]
        public RelationProduct FromProduct { get; set; }

        /// <summary>
        /// 目标平台产品关系
        /// </summary>
        [DataMember]
        public RelationProduct TargetProduct { get; set; }
    }
}
