// Stand-in for the Inventory service tier's inventory queries: an item's activity is computed from
// its stored movements (table itemTransactions: receipts, sales depletion) and its stock
// adjustments (waste, samples, giveaways).
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Inventory.Services.Contracts.Enums;
using Brinofen.Inventory.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.Responses;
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

        public IEnumerable<AllocationAdminResponse> GetAllocations(long entityId, DateTime businessDay) => throw new NotImplementedException("issue 5");
        public int GetMatchingAllocationsCount(string vendorItemCode, DateTime allocationStartDate, DateTime allocationEndDate) => throw new NotImplementedException("issue 5");
        public IEnumerable<EntityItemMaintenanceResponse> GetItemsForItemMaintenance(long entityId) => throw new NotImplementedException("issue 5");
        public decimal RecalculateBOMCost(long itemId, long entityId, decimal? currentUnitCost) => throw new NotImplementedException("issue 5");
        public InventoryItemResponse GetInventoryItemById(long itemId) => throw new NotImplementedException("issue 5");
    }
}
