// Stand-in for the Inventory service tier's inventory queries: every member the web application
// calls (issues 5 and 9).
using System;
using System.Collections.Generic;
using Brinofen.Inventory.Services.Contracts.Responses;

namespace Brinofen.Inventory.Services.Contracts.QueryServices
{
    public interface IInventoryQueryService
    {
        /// <summary>The entity's items whose name or code holds the text, but those discontinued before the start.</summary>
        IEnumerable<ItemActivityItemResponse> GetItemsForItemActivityByDateRange(long entityId, string searchText, DateTime startDate, DateTime endDate);

        /// <summary>The item's stock on hand at the start, each movement of the range with the stock after it, and the stock at the end.</summary>
        IEnumerable<ItemActivityItemDetailsResponse> GetItemForItemActivityByDateRange(long entityId, long itemId, DateTime startDate, DateTime endDate, bool includeGiveaways);

        IEnumerable<AllocationAdminResponse> GetAllocations(long entityId, DateTime businessDay);
        int GetMatchingAllocationsCount(string vendorItemCode, DateTime allocationStartDate, DateTime allocationEndDate);
        IEnumerable<EntityItemMaintenanceResponse> GetItemsForItemMaintenance(long entityId);
        decimal RecalculateBOMCost(long itemId, long entityId, decimal? currentUnitCost);
        InventoryItemResponse GetInventoryItemById(long itemId);
    }
}
