// Stand-in for the Inventory service tier's inventory queries: allocations, item maintenance and
// bills of materials over the stored items; an item's activity is computed from its stored
// movements (table itemTransactions: receipts, sales depletion) and its stock adjustments (waste,
// samples, giveaways).
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Foundation.Services;
using Brinofen.Inventory.Services.Contracts.Enums;
using Brinofen.Inventory.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Stubs;

namespace Brinofen.Inventory.Services
{
    public class StoredItemTransaction
    {
        public long EntityId { get; set; }
        public long ItemId { get; set; }
        public DateTime Date { get; set; }
        public long LineTypeId { get; set; }
        public string LineType { get; set; }
        public string PopupMessage { get; set; } = string.Empty;

        /// <summary>Positive into stock, negative out of it.</summary>
        public decimal Amount { get; set; }

        public string Details { get; set; } = string.Empty;
    }

    public class InventoryQueryService : IInventoryQueryService
    {
        private static readonly string[] SourceNames = { string.Empty, "POS", "Back office", "API" };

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
                        var copy = Store.Copy(x);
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

        public AllocationAdminResponse GetAllocationById(long allocationId)
        {
            lock (Store.Sync)
            {
                return Store.Copy(InventoryItemCommandService.Allocation(x => x.AllocationId == allocationId));
            }
        }

        public AllocationAdminResponse GetAllocationByDetailId(long allocationDetailId)
        {
            lock (Store.Sync)
            {
                return Store.Copy(InventoryItemCommandService.Allocation(x => x.AllocationDetailId == allocationDetailId));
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
                    var copy = Store.Copy(x);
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
            return StoredItem.Matching(entityId, searchText).Where(x => !(x.DiscontinueDate < startDate.Date)).Select(x => new ItemActivityItemResponse
            {
                ItemId = x.Id,
                Name = x.Description,
                InventoryUnit = x.UnitUom,
                ItemCode = x.ItemCode,
                IsRecipe = x.IsSalesItem,
                Discontinued = x.DiscontinueDate <= endDate
            }).ToList();
        }

        public IEnumerable<ItemActivityItemDetailsResponse> GetItemForItemActivityByDateRange(long entityId, long itemId, DateTime startDate, DateTime endDate, bool includeGiveaways)
        {
            List<StoredItemTransaction> movements;
            lock (Store.Sync)
            {
                movements = Store.Table<StoredItemTransaction>("itemTransactions").Where(x => x.EntityId == entityId && x.ItemId == itemId)
                    .Concat(StoredAdjustment.All.Where(x => x.EntityId == entityId && x.ItemId == itemId
                            && (includeGiveaways || x.StockAdjustType != InventoryAdjustmentStockAdjustType.Giveaway))
                        .Select(Movement))
                    .OrderBy(x => x.Date).ToList();
            }

            var onHand = movements.Where(x => x.Date < startDate).Sum(x => x.Amount);
            var lines = new List<ItemActivityItemDetailsResponse> { Line(itemId, startDate, 1, "BeginningInventoryRowKey", 0, onHand, false) };
            foreach (var movement in movements.Where(x => x.Date >= startDate && x.Date <= endDate))
            {
                onHand += movement.Amount;
                var line = Line(itemId, movement.Date, movement.LineTypeId, movement.LineType, movement.Amount, onHand, true);
                line.Details = movement.Details;
                line.PopupMessage = movement.PopupMessage;
                lines.Add(line);
            }

            lines.Add(Line(itemId, endDate, 7, "ClosingInventoryRowKey", 0, onHand, false));
            for (var i = 0; i < lines.Count; i++)
            {
                lines[i].Id = i + 1;
            }

            return lines;
        }

        private static StoredItemTransaction Movement(StoredAdjustment adjustment)
        {
            var type = adjustment.StockAdjustType;
            return new StoredItemTransaction
            {
                Date = adjustment.ApplyDate,
                LineTypeId = type == InventoryAdjustmentStockAdjustType.Waste ? 4 : type == InventoryAdjustmentStockAdjustType.Sampling ? 5 : 6,
                LineType = type == InventoryAdjustmentStockAdjustType.Waste ? "WasteRowKey" : type == InventoryAdjustmentStockAdjustType.Sampling ? "SampleRowKey" : "GiveawayRowKey",
                PopupMessage = type == InventoryAdjustmentStockAdjustType.Waste ? "WasteRowPopupMessageKey" : type == InventoryAdjustmentStockAdjustType.Sampling ? "SamplesRowPopupMessageKey" : string.Empty,
                Amount = -adjustment.Qty,
                Details = string.Format("TransactionWasteId={0}|Reason={1}|User={2}|Source={3}", adjustment.Id, adjustment.Reason, adjustment.UserName,
                    adjustment.Source > 0 && adjustment.Source < SourceNames.Length ? SourceNames[adjustment.Source] : string.Empty)
            };
        }

        private static ItemActivityItemDetailsResponse Line(long itemId, DateTime date, long lineTypeId, string lineType, decimal amount, decimal onHand, bool showAmount)
        {
            return new ItemActivityItemDetailsResponse
            {
                ItemId = itemId,
                LineTypeId = lineTypeId,
                LineType = lineType,
                Details = string.Empty,
                PopupMessage = string.Empty,
                Amount = amount,
                AmountIn = Math.Max(amount, 0),
                AmountOut = Math.Max(-amount, 0),
                ShowAmount = showAmount,
                TransactionDate = date,
                OnHand = onHand
            };
        }
    }
}
