/*
 * Flat save shape for an order filter. It has no child lists, but it adds a ParentId and an
 * IsCombination flag that OrderFilterInfo lacks.
 */
using System;

namespace JSON.GTA.API.Contract.Entity.Filter
{
    public class OrderFilterSaveModel
    {
        public int ParentId { get; set; }
        public int MemberId { get; set; }
        public string Name { get; set; }
        public int Sort { get; set; }
        public FilterType FilterType { get; set; }
        public bool IsCombination { get; set; }
        public bool IsOftened { get; set; }
        public bool IsEnable { get; set; }
        public DateTime? CreateTime { get; set; }
        public DateTime? UpdateTime { get; set; }
    }
}
