// Stand-in for the Inventory service tier's contract: a change of a store's vendor item.
namespace Brinofen.Inventory.Services.Contracts.Requests
{
    public class VendorEntityItemRequest
    {
        public long VendorEntityItemID { get; set; }
        public long ItemID { get; set; }
        public long EntityID { get; set; }
        public long VendorID { get; set; }
        public string ItemCode { get; set; }
        public bool IsActive { get; set; }
    }
}
