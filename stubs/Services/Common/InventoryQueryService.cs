// Stand-in for the Inventory service tier's inventory queries over the stored items, store items,
// store vendor items, allocations and recipe components.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Foundation.Services;
using Brinofen.Inventory.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Stubs;

namespace Brinofen.Inventory.Services
{
    public class InventoryQueryService : IInventoryQueryService
    {
        public IEnumerable<AllocationAdminResponse> GetAllocations(long entityId, DateTime businessDay)
        {
            lock (Store.Sync)
            {
                var entityIds = ItemData.EntitiesAtOrBelow(entityId);
                var entities = Store.Table<StoredEntity>("entities");
                return ItemData.Allocations
                    .Where(x => entityIds.Contains(x.EntityId) && x.PeriodStartDate.Date <= businessDay.Date && businessDay.Date <= x.PeriodEndDate.Date && businessDay.Date <= x.AllocationEndDate.Date)
                    .Select(x =>
                    {
                        var copy = ItemData.Copy(x);
                        copy.StoreNumber = entities.FirstOrDefault(e => e.Id == x.EntityId)?.Number;
                        copy.VendorItemDescription = ItemData.VendorItems.FirstOrDefault(v => v.VendorCode == x.VendorItemCode)?.VendorDescription;
                        copy.StoresWithIdenticalAllocationCount = MatchingAllocations(x.VendorItemCode, x.AllocationStartDate, x.AllocationEndDate).Count();
                        return copy;
                    })
                    .ToList();
            }
        }

        public int GetMatchingAllocationsCount(string vendorItemCode, DateTime allocationStartDate, DateTime allocationEndDate)
        {
            lock (Store.Sync)
            {
                return MatchingAllocations(vendorItemCode, allocationStartDate, allocationEndDate).Count();
            }
        }

        /// <summary>The ids of the allocations of the vendor item code over the same dates.</summary>
        public static IEnumerable<long> MatchingAllocations(string vendorItemCode, DateTime allocationStartDate, DateTime allocationEndDate)
        {
            return ItemData.Allocations
                .Where(x => x.VendorItemCode == vendorItemCode && x.AllocationStartDate.Date == allocationStartDate.Date && x.AllocationEndDate.Date == allocationEndDate.Date)
                .Select(x => x.AllocationId)
                .Distinct()
                .ToList();
        }

        public IEnumerable<EntityItemMaintenanceResponse> GetItemsForItemMaintenance(long entityId)
        {
            lock (Store.Sync)
            {
                return ItemData.EntityItems.Where(x => x.EntityId == entityId).Select(x =>
                {
                    var copy = ItemData.Copy(x);
                    copy.Description = ItemData.Items.FirstOrDefault(i => i.ItemId == x.ItemId)?.Description;
                    copy.MultiOrderRatios = ItemData.VendorEntityItems.Where(v => v.EntityID == entityId && v.ItemID == x.ItemId).Select(ItemData.Describe).ToList();
                    copy.IsMultiOrder = copy.MultiOrderRatios.Count() > 1;
                    return copy;
                }).ToList();
            }
        }

        /// <summary>
        /// The cost of an inventory unit of the item at the entity from its recipe components (each
        /// at its own cost, recalculated the same way); an item without components costs the given
        /// current cost, or the store's stored cost.
        /// </summary>
        public decimal RecalculateBOMCost(long itemId, long entityId, decimal? currentUnitCost)
        {
            lock (Store.Sync)
            {
                var components = ItemData.RecipeComponents.Where(x => x.ItemId == itemId).ToList();
                if (!components.Any())
                {
                    return currentUnitCost ?? ItemData.EntityItems.FirstOrDefault(x => x.EntityId == entityId && x.ItemId == itemId)?.InventoryUnitCost ?? 0;
                }

                return components.Sum(x => x.Quantity * RecalculateBOMCost(x.ComponentItemId, entityId, null));
            }
        }

        public InventoryItemResponse GetInventoryItemById(long itemId)
        {
            return ItemData.Items.FirstOrDefault(x => x.ItemId == itemId) ?? throw new MissingResourceException("Item not found.");
        }

        public IEnumerable<ItemActivityItemResponse> GetItemsForItemActivityByDateRange(long entityId, string searchText, DateTime startDate, DateTime endDate)
        {
            throw new NotImplementedException("issue 9");
        }

        public IEnumerable<ItemActivityItemDetailsResponse> GetItemForItemActivityByDateRange(long entityId, long itemId, DateTime startDate, DateTime endDate, bool includeGiveaways)
        {
            throw new NotImplementedException("issue 9");
        }
    }
}
