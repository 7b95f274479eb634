/*
 * A string setting identified by its code, with a title and a value.
 */
namespace JSON.GTA.API.Contract.Entity.Filter
{
    public class LogisticsConfig
    {
        public string Code { get; set; }
        public string Title { get; set; }
        public string Value { get; set; }
    }
}
