/*
 * Rate and kickback decimals for one risk level in one country.
 */
namespace JSON.GTA.API.Contract.Entity.Filter
{
    public class LogisticsRiskRate
    {
        public decimal Rate { get; set; }
        public decimal Kickback { get; set; }
        public RiskType Level { get; set; }
        public string CountryCode { get; set; }
    }
}
