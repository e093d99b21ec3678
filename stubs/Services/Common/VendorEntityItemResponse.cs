// Stand-in for the Inventory service tier's contract: a vendor item as assigned to a store (a line
// of the store's order guide).
using System;

namespace Brinofen.Inventory.Services.Contracts.Responses
{
    public class VendorEntityItemResponse
    {
        public long VendorEntityItemID { get; set; }
        public long EntityID { get; set; }
        public long VendorID { get; set; }
        public long ItemID { get; set; }
        public string VendorName { get; set; }
        public string VendorCode { get; set; }
        public string VendorDescription { get; set; }
        public decimal OrderRatio { get; set; }
        public bool IsNew { get; set; }
        public string IsNewItemComments { get; set; }

        /// <summary>0: the vendor item's own discontinue date holds; 1: overridden active; 2: overridden inactive.</summary>
        public int DiscontinueDateOverridden { get; set; }
        public DateTime? IntroductionDate { get; set; }
        public DateTime? DiscontinueDate { get; set; }
    }
}
