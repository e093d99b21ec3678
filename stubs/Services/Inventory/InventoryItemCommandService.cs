// Stand-in for the Inventory service tier's item commands: allocations, store item settings and
// multi-order ratios, changed in the shared store.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Inventory.Services.Contracts.CommandServices;
using Brinofen.Inventory.Services.Contracts.Requests;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Stubs;

namespace Brinofen.Inventory.Services
{
    public class InventoryItemCommandService : IInventoryItemCommandService
    {
        /// <summary>The allocation and those of the same vendor item code over the same dates end today.</summary>
        public void StopAllocationAndMatchingAllocations(long allocationId, string userName)
        {
            lock (Store.Sync)
            {
                var allocation = Allocation(x => x.AllocationId == allocationId);
                var matching = InventoryQueryService.MatchingAllocations(allocation.VendorItemCode, allocation.AllocationStartDate, allocation.AllocationEndDate);
                foreach (var row in ItemData.Allocations.Where(x => matching.Contains(x.AllocationId)))
                {
                    row.AllocationEndDate = DateTime.Today < row.AllocationEndDate ? DateTime.Today : row.AllocationEndDate;
                    row.LastEditedBy = userName;
                }
            }
        }

        /// <summary>
        /// The allocation's period that holds the date gets the quantity; what was already used of
        /// the period stays used.
        /// </summary>
        public void UpdateAllocationManually(long allocationId, int quantity, DateTime date, string userName)
        {
            lock (Store.Sync)
            {
                var row = Allocation(x => x.AllocationId == allocationId && x.PeriodStartDate.Date <= date.Date && date.Date <= x.PeriodEndDate.Date);
                row.RemainingAllocationQuantity += quantity - row.AllocationQuantity;
                row.AllocationQuantity = quantity;
                row.LastEditedBy = userName;
            }
        }

        public void DeleteAllocationByAllocationDetailId(long allocationDetailId)
        {
            lock (Store.Sync)
            {
                ItemData.Allocations.Remove(Allocation(x => x.AllocationDetailId == allocationDetailId));
            }
        }

        public void SetMultiOrderRatios(IEnumerable<KeyValuePair<long, decimal>> multiOrderRatios)
        {
            lock (Store.Sync)
            {
                foreach (var ratio in multiOrderRatios)
                {
                    var row = ItemData.VendorEntityItems.FirstOrDefault(x => x.VendorEntityItemID == ratio.Key)
                        ?? throw new MissingResourceException("Vendor entity item not found.");
                    row.OrderRatio = ratio.Value;
                }
            }
        }

        public void PostEntityItemUpdates(IEnumerable<UpdateEntityItemRequest> requests)
        {
            lock (Store.Sync)
            {
                // Every item is found before any is changed.
                foreach (var (request, row) in requests.Select(x => (x, EntityItem(x.EntityId, x.ItemId))).ToList())
                {
                    row.IsSuggestedItem = request.IsSuggested;
                    row.InventoryUnitCost = request.InventoryUnitCost;
                    row.InventoryUnit = request.InventoryUnit;
                    row.ReportingUom = request.ReportingUom;
                    row.IsMaintenanceFavorite = request.IsMaintenanceFavorite;
                    row.UPTAutoCalc = request.UPTAutoCalc;
                    row.UPTQty = request.UPTQty;
                    row.SafetyStockAutoCalc = request.SafetyStockAutoCalc;
                    row.SafetyStockNumber = request.SafetyStockNumber;
                    row.SafetyStockUnit = request.SafetyStockUnit;
                    row.BuildTo = request.BuildTo;
                    row.DefaultOrderQuantity = request.DefaultOrderQuantity;
                    row.ProcessingTime = request.ProcessingTime;
                    row.IsProcessingTimeFromHO = request.IsProcessingTimeFromHO;
                    row.UseProcessingTime = request.UseProcessingTime;
                }
            }
        }

        public void SetIsMaintenanceFavorite(UpdateEntityItemRequest request)
        {
            lock (Store.Sync)
            {
                EntityItem(request.EntityId, request.ItemId).IsMaintenanceFavorite = request.IsMaintenanceFavorite;
            }
        }

        /// <summary>Each item of the destination store that the source store has takes the source's UPT settings.</summary>
        public void CopyEntityUptSettings(long fromSourceEntityId, long toDestinationEntityId)
        {
            Copy(fromSourceEntityId, toDestinationEntityId, (from, to) =>
            {
                to.UPTAutoCalc = from.UPTAutoCalc;
                to.UPTQty = from.UPTQty;
            });
        }

        /// <summary>Each item of the destination store that the source store has takes the source's safety stock settings.</summary>
        public void CopyEntitySafetyStockSettings(long fromSourceEntityId, long toDestinationEntityId)
        {
            Copy(fromSourceEntityId, toDestinationEntityId, (from, to) =>
            {
                to.SafetyStockAutoCalc = from.SafetyStockAutoCalc;
                to.SafetyStockNumber = from.SafetyStockNumber;
                to.SafetyStockUnit = from.SafetyStockUnit;
            });
        }

        private static void Copy(long fromEntityId, long toEntityId, Action<EntityItemMaintenanceResponse, EntityItemMaintenanceResponse> copy)
        {
            lock (Store.Sync)
            {
                foreach (var to in ItemData.EntityItems.Where(x => x.EntityId == toEntityId))
                {
                    var from = ItemData.EntityItems.FirstOrDefault(x => x.EntityId == fromEntityId && x.ItemId == to.ItemId);
                    if (from != null)
                    {
                        copy(from, to);
                    }
                }
            }
        }

        internal static AllocationAdminResponse Allocation(Func<AllocationAdminResponse, bool> match)
        {
            return ItemData.Allocations.FirstOrDefault(match) ?? throw new MissingResourceException("Allocation not found.");
        }

        private static EntityItemMaintenanceResponse EntityItem(long entityId, long itemId)
        {
            return ItemData.EntityItems.FirstOrDefault(x => x.EntityId == entityId && x.ItemId == itemId)
                ?? throw new MissingResourceException("Entity item not found.");
        }
    }
}
