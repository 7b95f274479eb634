/*
 * Risk-level flags, a nullable price range and an insurance limit, the same six fields that
 * RuleInfo carries.
 */
namespace JSON.GTA.API.Contract.Entity.Filter
{
    public class InsureInfo
    {
        public bool IsHighRisk { get; set; }
        public bool IsMiddleRisk { get; set; }
        public bool IsLowRisk { get; set; }
        public decimal? MinRiskPrice { get; set; }
        public decimal? MaxRiskPrice { get; set; }
        public decimal? Insurancelimit { get; set; }
    }
}
