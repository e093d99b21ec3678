// Stand-in for the Inventory service tier's waste list, stock adjustment, food donation, inventory
// adjustment history and period detail contracts: the members the web application calls or maps.
namespace Brinofen.Inventory.Services.Contracts.Enums
{
    public enum InventoryAdjustmentStockAdjustType
    {
        Giveaway = 1,
        Sampling = 2,
        Waste = 3
    }
}

namespace Brinofen.Inventory.Services.Contracts.QueryServices
{
    using System.Collections.Generic;
    using Brinofen.Foundation.Services.Contracts.Responses;
    using Brinofen.Inventory.Services.Contracts.Requests;
    using Brinofen.Inventory.Services.Contracts.Responses;

    public interface IWasteListQueryService
    {
        IEnumerable<DropDownListItemResponse> GetWasteReasons(long entityId);

        /// <summary>The entity's items matching the filter, inventory and sales items apart, at most max of each.</summary>
        WasteableItemsResponse FindWasteItemsByEntity(long entityId, string filter, int max);

        /// <summary>As FindWasteItemsByEntity, of the items that may be sampled.</summary>
        WasteableItemsResponse FindSamplingItemsByEntity(long entityId, string filter, int max);
    }

    public interface IFoodDonationQueryService
    {
        IEnumerable<FoodDonationItemResponse> GetFoodDonationItems(long entityId);
    }

    public interface IPeriodDetailQueryService
    {
        /// <summary>The days of the range whose banking close is authorised.</summary>
        ClosedDaysForWeekDateRangeResponse GetClosedDaysForWeekDateRange(GetClosedDaysForWeekDateRangeRequest request);
    }
}

namespace Brinofen.Inventory.Services.Contracts.CommandServices
{
    using System;
    using System.Collections.Generic;
    using Brinofen.Inventory.Services.Contracts.Requests;
    using Brinofen.Inventory.Services.Contracts.Responses;

    public interface IAdjustmentCommandService
    {
        void AdjustItems(AdjustedItemsRequest request);
    }

    public interface IFoodDonationCommandService
    {
        void RecordDonation(FoodDonationRequest request);
    }

    public interface IInventoryAdjustmentService
    {
        /// <summary>The entity's adjustments of the type whose business date lies in the range, days included.</summary>
        IEnumerable<InventoryAdjustmentItemResponse> GetWasteHistory(long entityId, DateTime from, DateTime to);
        IEnumerable<InventoryAdjustmentItemResponse> GetSampleHistory(long entityId, DateTime from, DateTime to);
        IEnumerable<InventoryAdjustmentItemResponse> GetGiveawayHistory(long entityId, DateTime from, DateTime to);
    }
}

namespace Brinofen.Inventory.Services.Contracts.Requests
{
    using System;
    using System.Collections.Generic;
    using Brinofen.Inventory.Services.Contracts.Enums;

    public class AdjustedItemRequest
    {
        public long Id { get; set; }
        public string UnitUom { get; set; }
        public decimal TotalUnits { get; set; }
        public bool IsRaw { get; set; }
        public string Reason { get; set; }
    }

    public class AdjustedItemsRequest
    {
        public long UserId { get; set; }
        public string UserName { get; set; }
        public DateTime ApplyDate { get; set; }
        public long EntityId { get; set; }
        public DateTime BusinessDate { get; set; }
        public IEnumerable<AdjustedItemRequest> Items { get; set; }
        public InventoryAdjustmentStockAdjustType AdjustmentType { get; set; }
    }

    public class FoodDonationRequest
    {
        public long EntityId { get; set; }
        public DateTime ApplyDate { get; set; }
        public string PartnerName { get; set; }
        public IEnumerable<FoodDonationRequestItem> Items { get; set; }
    }

    public class FoodDonationRequestItem
    {
        public long ItemId { get; set; }
        public string ItemCode { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
        public string Uom { get; set; }
        public decimal Quantity { get; set; }
    }

    public class GetClosedDaysForWeekDateRangeRequest
    {
        public long EntityId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}

namespace Brinofen.Inventory.Services.Contracts.Responses
{
    using System;
    using System.Collections.Generic;
    using Brinofen.Inventory.Services.Contracts.Enums;

    public class WasteableItemsResponse
    {
        public IEnumerable<WasteableItemResponse> InventoryItems { get; set; }
        public IEnumerable<WasteableItemResponse> SalesItems { get; set; }
    }

    public class WasteableItemResponse
    {
        public long Id { get; set; }
        public string ItemCode { get; set; }
        public string Description { get; set; }
        public bool IsRaw { get; set; }
        public string UnitUom { get; set; }
        public string InnerUom { get; set; }
        public string OuterUom { get; set; }
        public string AlternateUom { get; set; }
        public decimal InnerConversion { get; set; }
        public decimal OuterConversion { get; set; }
        public decimal AlternateConversion { get; set; }
    }

    public class FoodDonationItemResponse
    {
        public long ItemID { get; set; }
        public string ItemCode { get; set; }
        public string Description { get; set; }

        /// <summary>"Raw" or "Finished".</summary>
        public string Type { get; set; }

        public string DonationUom { get; set; }
        public string WasteUom { get; set; }
        public decimal DonationToWasteConversion { get; set; }
    }

    public class InventoryAdjustmentItemResponse
    {
        public string Description { get; set; }
        public string ProductCode { get; set; }
        public string Unit { get; set; }
        public decimal UnitCost { get; set; }
        public decimal Qty { get; set; }
        public decimal ConversionRate { get; set; }
        public decimal TotalValue { get; set; }

        /// <summary>The business date the adjustment is recorded on.</summary>
        public DateTime WasteDate { get; set; }

        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Reason { get; set; }
        public bool IsFinished { get; set; }

        /// <summary>1 from the tills, 2 entered in the back office, 3 through the API.</summary>
        public int Source { get; set; }

        public InventoryAdjustmentStockAdjustType StockAdjustType { get; set; }
    }

    public class ClosedDaysForWeekDateRangeResponse
    {
        public IEnumerable<ClosedDayResponse> ClosedDays { get; set; }
    }

    public class ClosedDayResponse
    {
        public DateTime DayDate { get; set; }
    }
}
