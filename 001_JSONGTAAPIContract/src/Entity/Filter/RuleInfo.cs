/*
 * A member's logistics rule. It covers priority, enablement, logistics service, domestic carrier,
 * goods flags, custom package weight and the order filter it refers to. It also holds per-shop
 * addresses and risk and insurance settings.
 */
using System;
using System.Collections.Generic;

namespace JSON.GTA.API.Contract.Entity.Filter
{
    public class RuleInfo
    {
        public int MemberId { get; set; }
        public string Name { get; set; }
        public int Priority { get; set; }
        public bool IsEnable { get; set; }
        public string LogisticsServiceId { get; set; }
        public bool IsRefund { get; set; }
        public bool IsPickup { get; set; }
        public int DomesticLogisticsCompanyId { get; set; }
        public string DomesticLogisticsCompany { get; set; }
        public bool IsContainsBattery { get; set; }
        public bool IsAneroidMarkup { get; set; }
        public bool IsOnlyBattery { get; set; }
        public bool IsBreakable { get; set; }
        public bool ContainsSpecialGoods { get; set; }
        public int CustomPackageWeight { get; set; }
        public int FilterId { get; set; }
        /// <summary>
        /// FilterId is always present as an int, while FreightId is nullable, so a rule may carry
        /// no freight id.
        /// </summary>
        public int? FreightId { get; set; }
        public DateTime? CreateDateTime { get; set; }
        public DateTime? UpdateDateTime { get; set; }
        public int SeqId { get; set; }
        /// <summary>
        /// The linked filter and the address list are carried as nested objects alongside the plain
        /// FilterId.
        /// </summary>
        public OrderFilterInfo OrderFilter { get; set; }
        public List<RuleAddress> RuleAddresses { get; set; }
        public bool IsDelete { get; set; }
        /// <summary>
        /// These six risk and insurance fields match InsureInfo one for one.
        /// </summary>
        public bool IsHighRisk { get; set; }
        public bool IsMiddleRisk { get; set; }
        public bool IsLowRisk { get; set; }
        public decimal? MinRiskPrice { get; set; }
        public decimal? MaxRiskPrice { get; set; }
        public decimal? Insurancelimit { get; set; }
    }
}
