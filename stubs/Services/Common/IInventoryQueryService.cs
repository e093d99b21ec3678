// Stand-in for the Inventory service tier's contract: inventory queries (allocations, item
// maintenance, bills of materials, item activity).
using System;
using System.Collections.Generic;
using Brinofen.Inventory.Services.Contracts.Responses;

namespace Brinofen.Inventory.Services.Contracts.QueryServices
{
    public interface IInventoryQueryService
    {
        /// <summary>The allocation periods of the entity and the stores below it that hold the business day.</summary>
        IEnumerable<AllocationAdminResponse> GetAllocations(long entityId, DateTime businessDay);

        /// <summary>How many allocations of the vendor item code run over the same dates.</summary>
        int GetMatchingAllocationsCount(string vendorItemCode, DateTime allocationStartDate, DateTime allocationEndDate);

        /// <summary>A period of the allocation; an unknown allocation is missing.</summary>
        AllocationAdminResponse GetAllocationById(long allocationId);

        /// <summary>The allocation period with the detail id; an unknown one is missing.</summary>
        AllocationAdminResponse GetAllocationByDetailId(long allocationDetailId);

        IEnumerable<EntityItemMaintenanceResponse> GetItemsForItemMaintenance(long entityId);

        decimal RecalculateBOMCost(long itemId, long entityId, decimal? currentUnitCost);

        InventoryItemResponse GetInventoryItemById(long itemId);

        IEnumerable<ItemActivityItemResponse> GetItemsForItemActivityByDateRange(long entityId, string searchText, DateTime startDate, DateTime endDate);

        IEnumerable<ItemActivityItemDetailsResponse> GetItemForItemActivityByDateRange(long entityId, long itemId, DateTime startDate, DateTime endDate, bool includeGiveaways);
    }
}
