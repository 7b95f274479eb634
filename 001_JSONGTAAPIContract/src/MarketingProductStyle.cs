/*
 * Holds one stored marketing product style: its numeric SytleId, the TemplateContet text, an
 * optional IsSystem flag and optional creation and update times.
 */
using System;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract
{
    public class MarketingProductStyle
    {
        [DataMember]
        public long SytleId { get; set; }

        [DataMember]
        public string TemplateContet { get; set; }

        [DataMember]
        public bool? IsSystem { get; set; }

        [DataMember]
        public DateTime? CreateTime { get; set; }

        [DataMember]
        public DateTime? UpdateTime { get; set; }
    }
}
