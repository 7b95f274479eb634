/*
 * Holds a single filter id and no other data.
 */
namespace JSON.GTA.API.Contract.Entity.Filter
{
    public class CombinationFilterItem
    {
        public int FilterId { get; set; }
    }
}
