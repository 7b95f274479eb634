/*
 * Per-shop address ids, where the sender, pickup and refund addresses may each be absent.
 */
namespace JSON.GTA.API.Contract.Entity.Filter
{
    public class AddressInfo
    {
        public int ShopId { get; set; }
        public long? SenderAddressId { get; set; }
        public long? PickUpAddressId { get; set; }
        public long? RefundAddressId { get; set; }
    }
}
