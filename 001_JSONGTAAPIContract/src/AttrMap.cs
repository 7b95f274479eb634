/*
 * Holds one attribute pairing as a data contract: a source attribute name and value, a target
 * attribute name and value, and a flag marking the pair as SKU-related.
 */
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 分类属性
    /// </summary>
    [DataContract]
    public class AttrMap
    {
        [DataMember]
        public string SourceAttrName { get; set; }

        [DataMember]
        public string SourceAttrValue { get; set; }

        [DataMember]
        public string TargetAttrName { get; set; }

        [DataMember]
        public string TargetAttrValue { get; set; }

        [DataMember]
        public bool IsSku { get; set; }
    }
}
