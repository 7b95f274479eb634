/*
 * One action of an order filter, made up of the action type and its string value.
 */
namespace JSON.GTA.API.Contract.Entity.Filter
{
    public class OrderFilterEvent
    {
        public int FilterId { get; set; }
        public EventType ActionType { get; set; }
        public string Value { get; set; }
    }
}
