/*
 * Freight row for one country code and weight band. All weights and charges are nullable, so any
 * part may be absent, and the charges are decimals.
 */
namespace JSON.GTA.API.Contract.Entity.Filter
{
    public class LogisticsFreightItem
    {
        public int FreightId { get; set; }
        public string CountryCode { get; set; }
        public int? StartWeight { get; set; }
        public int? EndWeight { get; set; }
        public int? OneWeight { get; set; }
        public decimal? OneWeightFreight { get; set; }
        public int? ContinueWeight { get; set; }
        public decimal? ContinueWeightFreight { get; set; }
        public decimal? RegisteredFreight { get; set; }
    }
}
