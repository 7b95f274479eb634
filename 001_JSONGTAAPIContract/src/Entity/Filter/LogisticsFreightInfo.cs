/*
 * A member's named freight set, holding a list of freight items, each tied to a country code.
 */
using System.Collections.Generic;

namespace JSON.GTA.API.Contract.Entity.Filter
{
    public class LogisticsFreightInfo
    {
        public int SeqId { get; set; }
        public string Name { get; set; }
        public int MemberId { get; set; }
        public List<LogisticsFreightItem> FreightItems { get; set; }
    }
}
