/*
 * One product or SKU property as a name and value pair. The ids are nullable, so a property can be
 * sent with names but no ids.
 */
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract.Entity.Collection
{
    [DataContract]

    public class ProductProperty
    {
        [DataMember]
        public long? PropertyId { get; set; }
        [DataMember]
        public string PropertyName { get; set; }
        [DataMember]
        public long? PropertyValueId { get; set; }
        [DataMember]
        public string PropertyValueName { get; set; }
        [DataMember]
        public string DefinitionName { get; set; }
        [DataMember]
        public string AttrValueImage { get; set; }

    }
}
