// Stand-in for the Inventory service tier's contract: one period of a store's allocation of a
// vendor item (how much the store may order of it).
using System;

namespace Brinofen.Inventory.Services.Contracts.Responses
{
    public class AllocationAdminResponse
    {
        public long AllocationId { get; set; }
        public long AllocationDetailId { get; set; }
        public long EntityId { get; set; }
        public string StoreNumber { get; set; }
        public string VendorItemCode { get; set; }
        public string VendorItemDescription { get; set; }
        public int AllocationQuantity { get; set; }
        public int RemainingAllocationQuantity { get; set; }
        public int? OnOrderQuantity { get; set; }
        public int? StoresWithIdenticalAllocationCount { get; set; }
        public int Frequency { get; set; }
        public DateTime PeriodStartDate { get; set; }
        public DateTime PeriodEndDate { get; set; }
        public DateTime AllocationStartDate { get; set; }
        public DateTime AllocationEndDate { get; set; }
        public string LastEditedBy { get; set; }
    }
}
