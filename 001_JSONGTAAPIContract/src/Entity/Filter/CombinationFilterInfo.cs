/*
 * A named, sortable combination filter for one member and shop type. FilterItems holds plain
 * integers rather than item objects, and both timestamps may be null.
 */
using System;
using System.Collections.Generic;

namespace JSON.GTA.API.Contract.Entity.Filter
{
    public class CombinationFilterInfo
    {
        public int SeqId { get; set; }
        public int MemberId { get; set; }
        public string Name { get; set; }
        public int Sort { get; set; }
        public bool IsOftened { get; set; }
        public bool IsEnable { get; set; }
        public ShopType ShopType { get; set; }
        public DateTime? CreateTime { get; set; }
        public DateTime? UpdateTime { get; set; }
        public List<int> FilterItems { get; set; }
    }
}
