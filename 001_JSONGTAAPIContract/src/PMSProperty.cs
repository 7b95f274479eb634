/*
 * Describes one product property value as a data contract: the property and value it refers to,
 * its parent property and value, custom text, images, unit and percent. The property's own ids are
 * nullable, so a missing id stays null. The parent ids are plain longs and read as 0 when unset. A
 * single value id and a list of value ids sit side by side, and nothing here keeps the two
 * consistent.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    [DataContract]
    public class PMSProperty
    {
        /// <summary>
        /// Null, not 0, means no property id was given.
        /// </summary>
        [DataMember]
        public long? PropertyId { get; set; }
        [DataMember]
        public string PropertyName { get; set; }
        /// <summary>
        /// This is nullable like PropertyId and is separate from the PropertyValueIds list further
        /// down.
        /// </summary>
        [DataMember]
        public long? PropertyValueId { get; set; }
        /// <summary>
        /// 父属性Id
        /// </summary>
        [DataMember]
        public long ParentPropertyId { get; set; }
        /// <summary>
        /// 父属性值Id
        /// </summary>
        [DataMember]
        public long ParentValueId { get; set; }
        /// <summary>
        /// 自定义属性值
        /// </summary>
        [DataMember]
        public string PropertyValueName { get; set; }
        /// <summary>
        /// 属性值图片
        /// </summary>
        [DataMember]
        public string PropertyValueImage { get; set; }
        /// <summary>
        /// SKU属性图片，只有SKU属性项支持添加图片（保留字段，以后可能支持每个SKU一个SKU图片）
        /// </summary>
        [DataMember]
        public string[] PropertySkuImages { get; set; }
        /// <summary>
        ///   页面上显示的名称 ，不接收
        /// </summary>
        [DataMember]
        public string DisPlayPropertyValue { get; set; }
        /// <summary>
        /// 产品的材质/产地等信息，需要卖家自己录入
        /// </summary>
        [DataMember]
        public string CustomPropertyValue { get; set; }
        /// <summary>
        /// 一个sku可关联多个属性值
        /// </summary>
        [DataMember]
        public List<long> PropertyValueIds { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        [DataMember]
        public string Unit { get; set; }

        /// <summary>
        /// 产品占比
        /// </summary>
        [DataMember]
        public long? Percent { get; set; }
    }
}
