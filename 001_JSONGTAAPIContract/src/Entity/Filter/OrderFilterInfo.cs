/*
 * An order filter for a member and shop type, ordered by Sort. It carries item conditions and
 * action events as child lists, together with nullable timestamps and an IsDelete flag.
 */
using System;
using System.Collections.Generic;

namespace JSON.GTA.API.Contract.Entity.Filter
{
    public class OrderFilterInfo
    {
        public int SeqId { get; set; }
        public int MemberId { get; set; }
        public string Name { get; set; }
        public int Sort { get; set; }
        public ShopType ShopType { get; set; }
        public FilterType FilterType { get; set; }
        public bool IsOftened { get; set; }
        public bool IsEnable { get; set; }
        public DateTime? CreateTime { get; set; }
        public DateTime? UpdateTime { get; set; }
        public List<OrderFilterItem> OrderFilterItems { get; set; }
        public List<OrderFilterEvent> OrderFilterEvents { get; set; }
        public bool IsDelete { get; set; }
    }
}
