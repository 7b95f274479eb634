/*
 * A condition that pairs a field id with a string value under one filter.
 */
namespace JSON.GTA.API.Contract.Entity.Filter
{
    public class OrderFilterItem
    {
        public int FilterId { get; set; }
        public int FieldId { get; set; }
        public string Value { get; set; }
    }
}
