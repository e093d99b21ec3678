// Stand-in for the Inventory service tier's VendorEntityItemRequest (issues 5 and 9).
namespace Brinofen.Inventory.Services.Contracts.Requests
{
    public class VendorEntityItemRequest
    {
        public long VendorEntityItemID { get; set; }
        public long ItemID { get; set; }
        public long EntityID { get; set; }
        public long VendorID { get; set; }

        /// <summary>The vendor's code of the item.</summary>
        public string ItemCode { get; set; }

        public bool IsActive { get; set; }
    }
}
