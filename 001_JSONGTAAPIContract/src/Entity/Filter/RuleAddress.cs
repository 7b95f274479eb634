/*
 * Unlike AddressInfo, the sender and refund address ids are required here, and only the pickup id
 * may be null.
 */
namespace JSON.GTA.API.Contract.Entity.Filter
{
    public class RuleAddress
    {
            public int RuleId { get; set; }
            public int ShopId { get; set; }
            public long SenderAddressId { get; set; }
            public long? PickUpAddressId { get; set; }
            public long RefundAddressId { get; set; }
    }
}
