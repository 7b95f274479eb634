/*
 * Paged query sent by CollectionBoxClient.GetList. The nullable IsImport, StartTime and EndTime
 * can be left unset, while PlatFormType always carries a value.
 */
using System;
using System.Runtime.Serialization;

namespace JSON.GTA.API.Contract.Entity.Collection
{
    [DataContract]
    public class QueryInfo
    {
        [DataMember]
        public string SearchValue { get; set; }
        [DataMember]
        public int PageSize { get; set; }
        [DataMember]
        public int PageIndex { get; set; }
        [DataMember]
        public PlatFormType PlatFormType { get; set; }
        [DataMember]
        public bool? IsImport { get; set; }
        [DataMember]
        public DateTime? StartTime { get; set; }
        [DataMember]
        public DateTime? EndTime { get; set; }
    }
}
