// Stand-in for the Inventory service tier's waste lists, stock adjustments, food donations, their
// history and the closed days: over the stored items, waste reasons, stock adjustments (table
// stockAdjustments, giveaways from the tills come with the data), food donations and banking closes.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Financial.Services;
using Brinofen.Foundation.Services.Contracts.Responses;
using Brinofen.Inventory.Services.Contracts.CommandServices;
using Brinofen.Inventory.Services.Contracts.Enums;
using Brinofen.Inventory.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.Requests;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Stubs;

namespace Brinofen.Inventory.Services
{
    public class StoredWasteReason : DropDownListItemResponse
    {
        /// <summary>0 for a reason of every entity.</summary>
        public long EntityId { get; set; }
    }

    public class StoredAdjustment : InventoryAdjustmentItemResponse
    {
        public long Id { get; set; }
        public long EntityId { get; set; }
        public long ItemId { get; set; }
        public DateTime ApplyDate { get; set; }

        public static List<StoredAdjustment> All => Store.Table<StoredAdjustment>("stockAdjustments");
    }

    public class StoredFoodDonation : FoodDonationRequest
    {
        public long Id { get; set; }
    }

    public class WasteListQueryService : IWasteListQueryService
    {
        public IEnumerable<DropDownListItemResponse> GetWasteReasons(long entityId)
        {
            return Store.Table<StoredWasteReason>("wasteReasons").Where(x => x.EntityId == 0 || x.EntityId == entityId)
                .Select(x => new DropDownListItemResponse { Id = x.Id, Text = x.Text }).ToList();
        }

        public WasteableItemsResponse FindWasteItemsByEntity(long entityId, string filter, int max)
        {
            return Find(StoredItem.Matching(entityId, filter), max);
        }

        public WasteableItemsResponse FindSamplingItemsByEntity(long entityId, string filter, int max)
        {
            return Find(StoredItem.Matching(entityId, filter).Where(x => x.CanSample), max);
        }

        private static WasteableItemsResponse Find(IEnumerable<StoredItem> items, int max)
        {
            var list = items.Select(x => new { x.IsSalesItem, Item = new WasteableItemResponse
            {
                Id = x.Id,
                ItemCode = x.ItemCode,
                Description = x.Description,
                IsRaw = x.IsRaw,
                UnitUom = x.UnitUom,
                InnerUom = x.InnerUom,
                OuterUom = x.OuterUom,
                AlternateUom = x.AlternateUom,
                InnerConversion = x.InnerConversion,
                OuterConversion = x.OuterConversion,
                AlternateConversion = x.AlternateConversion
            } }).ToList();
            return new WasteableItemsResponse
            {
                InventoryItems = list.Where(x => !x.IsSalesItem).Select(x => x.Item).Take(max).ToList(),
                SalesItems = list.Where(x => x.IsSalesItem).Select(x => x.Item).Take(max).ToList()
            };
        }
    }

    public class AdjustmentCommandService : IAdjustmentCommandService
    {
        /// <summary>Each item becomes one stock adjustment on the business date, valued at the item's unit cost.</summary>
        public void AdjustItems(AdjustedItemsRequest request)
        {
            lock (Store.Sync)
            {
                var items = request.Items.Select(x => new
                {
                    Request = x,
                    Item = StoredItem.All.FirstOrDefault(i => i.Id == x.Id) ?? throw new MissingResourceException(string.Format("Item {0} not found.", x.Id))
                }).ToList();
                foreach (var x in items)
                {
                    StoredAdjustment.All.Add(new StoredAdjustment
                    {
                        Id = Store.NextId(StoredAdjustment.All, a => a.Id),
                        EntityId = request.EntityId,
                        ItemId = x.Item.Id,
                        ApplyDate = request.ApplyDate,
                        Description = x.Item.Description,
                        ProductCode = x.Item.ItemCode,
                        Unit = x.Request.UnitUom ?? x.Item.UnitUom,
                        UnitCost = x.Item.UnitCost,
                        Qty = x.Request.TotalUnits,
                        ConversionRate = 1,
                        TotalValue = x.Request.TotalUnits * x.Item.UnitCost,
                        WasteDate = request.BusinessDate.Date,
                        UserId = (int)request.UserId,
                        UserName = request.UserName,
                        Reason = x.Request.Reason,
                        IsFinished = !x.Request.IsRaw,
                        Source = 2,
                        StockAdjustType = request.AdjustmentType
                    });
                }
            }
        }
    }

    public class InventoryAdjustmentService : IInventoryAdjustmentService
    {
        public IEnumerable<InventoryAdjustmentItemResponse> GetWasteHistory(long entityId, DateTime from, DateTime to)
        {
            return History(entityId, from, to, InventoryAdjustmentStockAdjustType.Waste);
        }

        public IEnumerable<InventoryAdjustmentItemResponse> GetSampleHistory(long entityId, DateTime from, DateTime to)
        {
            return History(entityId, from, to, InventoryAdjustmentStockAdjustType.Sampling);
        }

        public IEnumerable<InventoryAdjustmentItemResponse> GetGiveawayHistory(long entityId, DateTime from, DateTime to)
        {
            return History(entityId, from, to, InventoryAdjustmentStockAdjustType.Giveaway);
        }

        private static IEnumerable<InventoryAdjustmentItemResponse> History(long entityId, DateTime from, DateTime to, InventoryAdjustmentStockAdjustType type)
        {
            lock (Store.Sync)
            {
                return StoredAdjustment.All.Where(x => x.EntityId == entityId && x.StockAdjustType == type
                        && x.WasteDate.Date >= from.Date && x.WasteDate.Date <= to.Date)
                    .OrderBy(x => x.WasteDate).ThenBy(x => x.Id).ToList();
            }
        }
    }

    public class FoodDonationQueryService : IFoodDonationQueryService
    {
        public IEnumerable<FoodDonationItemResponse> GetFoodDonationItems(long entityId)
        {
            return StoredItem.Matching(entityId, null).Where(x => x.DonationUom != null).Select(x => new FoodDonationItemResponse
            {
                ItemID = x.Id,
                ItemCode = x.ItemCode,
                Description = x.Description,
                Type = x.IsRaw ? "Raw" : "Finished",
                DonationUom = x.DonationUom,
                WasteUom = x.UnitUom,
                DonationToWasteConversion = x.DonationToWasteConversion
            }).ToList();
        }
    }

    public class FoodDonationCommandService : IFoodDonationCommandService
    {
        public void RecordDonation(FoodDonationRequest request)
        {
            lock (Store.Sync)
            {
                var donations = Store.Table<StoredFoodDonation>("foodDonations");
                donations.Add(new StoredFoodDonation
                {
                    Id = Store.NextId(donations, x => x.Id),
                    EntityId = request.EntityId,
                    ApplyDate = request.ApplyDate,
                    PartnerName = request.PartnerName,
                    Items = request.Items.ToList()
                });
            }
        }
    }

    public class PeriodDetailQueryService : IPeriodDetailQueryService
    {
        public ClosedDaysForWeekDateRangeResponse GetClosedDaysForWeekDateRange(GetClosedDaysForWeekDateRangeRequest request)
        {
            return new ClosedDaysForWeekDateRangeResponse
            {
                ClosedDays = BankingCloseQueryService.AuthorisedDays(request.EntityId)
                    .Where(x => x >= request.StartDate.Date && x <= request.EndDate.Date)
                    .OrderBy(x => x).Select(x => new ClosedDayResponse { DayDate = x }).ToList()
            };
        }
    }
}
