// Stand-in for the Inventory service tier's contracts of item administration: vendor item rules,
// allocations and store item settings (the members the web application calls or maps).
using System;
using System.Collections.Generic;

namespace Brinofen.Inventory.Services.Contracts.QueryServices
{
    using Brinofen.Inventory.Services.Contracts.Responses;

    public interface IVendorItemQueryService
    {
        VendorItemResponse GetByVendorItemId(long vendorItemId);

        IEnumerable<VendorItemResponse> GetVendorItemsForThoseVendorsThatAreDesignatedAsNationalVendors();
    }

    public interface IVendorItemZoneRuleQueryService
    {
        IEnumerable<VendorItemZoneRuleResponse> GetListByVendorCode(string vendorCode);
    }

    public interface IVendorItemEntityRuleQueryService
    {
        IEnumerable<VendorItemEntityRuleResponse> GetListByVendorCode(string vendorCode);
    }

    public interface IVendorItemRuleQueryService
    {
        /// <summary>The rules of the vendor item code that reach the entity, at every level.</summary>
        IEnumerable<VendorItemRuleResponse> GetRulesByEntityAndItem(long entityId, string vendorCode);
    }
}

namespace Brinofen.Inventory.Services.Contracts.CommandServices
{
    using Brinofen.Inventory.Services.Contracts.Requests;

    public interface IVendorItemZoneRuleCommandsService
    {
        long SaveOrUpdate(VendorItemZoneRuleRequest request);
    }

    public interface IVendorItemEntityRuleCommandsService
    {
        long SaveOrUpdate(VendorItemEntityRuleRequest request);

        /// <summary>Applies the vendor item code's rules that reach the entity.</summary>
        void ApplyRule(string vendorCode, long entityId);
    }

    public interface IInventoryItemCommandService
    {
        void StopAllocationAndMatchingAllocations(long allocationId, string userName);

        void UpdateAllocationManually(long allocationId, int quantity, DateTime date, string userName);

        void DeleteAllocationByAllocationDetailId(long allocationDetailId);

        /// <summary>Order ratios (0 to 1) by vendor entity item id.</summary>
        void SetMultiOrderRatios(IEnumerable<KeyValuePair<long, decimal>> multiOrderRatios);

        void PostEntityItemUpdates(IEnumerable<UpdateEntityItemRequest> requests);

        void SetIsMaintenanceFavorite(UpdateEntityItemRequest request);

        void CopyEntityUptSettings(long fromSourceEntityId, long toDestinationEntityId);

        void CopyEntitySafetyStockSettings(long fromSourceEntityId, long toDestinationEntityId);
    }
}

namespace Brinofen.Inventory.Services.Contracts.Requests
{
    public class VendorItemRuleRequest
    {
        public long VendorItemRuleId { get; set; }
        public string VendorCode { get; set; }
        public long? VendorId { get; set; }
        public string Rule { get; set; }
        public DateTime? ActiveDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public DateTime? ApplyDate { get; set; }
        public string UpdatedBy { get; set; }
        public bool Deleted { get; set; }
    }

    public class VendorItemZoneRuleRequest : VendorItemRuleRequest
    {
        public int ZoneId { get; set; }
        public int ZoneTypeId { get; set; }
    }

    public class VendorItemEntityRuleRequest : VendorItemRuleRequest
    {
        public long EntityId { get; set; }
    }

    public class UpdateEntityItemRequest
    {
        public long EntityId { get; set; }
        public long ItemId { get; set; }
        public bool IsSuggested { get; set; }
        public decimal InventoryUnitCost { get; set; }
        public string InventoryUnit { get; set; }
        public string ReportingUom { get; set; }
        public bool IsMaintenanceFavorite { get; set; }
        public bool UPTAutoCalc { get; set; }
        public double UPTQty { get; set; }
        public bool SafetyStockAutoCalc { get; set; }
        public double SafetyStockNumber { get; set; }
        public int SafetyStockUnit { get; set; }
        public double BuildTo { get; set; }
        public int DefaultOrderQuantity { get; set; }
        public byte ProcessingTime { get; set; }
        public bool IsProcessingTimeFromHO { get; set; }
        public bool UseProcessingTime { get; set; }
    }
}

namespace Brinofen.Inventory.Services.Contracts.Responses
{
    public class VendorItemResponse
    {
        public long VendorItemId { get; set; }
        public long ItemId { get; set; }
        public long VendorId { get; set; }
        public string VendorDescription { get; set; }
        public string VendorCode { get; set; }
        public string VendorName { get; set; }
        public string PurchaseUnit { get; set; }
        public DateTime? IntroductionDate { get; set; }
        public DateTime? DiscontinueDate { get; set; }
        public bool IsActive { get; set; }
        public bool AnyActiveRules { get; set; }
        public bool AnyUnAppliedRules { get; set; }
        public IEnumerable<VendorItemZoneRuleResponse> VendorItemZoneRule { get; set; }
    }

    public class VendorItemRuleBaseResponse
    {
        public long VendorItemRuleId { get; set; }
        public string VendorCode { get; set; }
        public long? VendorId { get; set; }
        public string VendorName { get; set; }
        public string Rule { get; set; }
        public DateTime? ActiveDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public DateTime? ApplyDate { get; set; }
        public DateTime? UpdatedDate { get; set; }
        public string UpdatedBy { get; set; }
        public bool Deleted { get; set; }
        public bool IsExpired => ExpirationDate.HasValue && ExpirationDate < DateTime.Now;
    }

    public class VendorItemZoneRuleResponse : VendorItemRuleBaseResponse
    {
        public int ZoneId { get; set; }
        public int ZoneTypeId { get; set; }
    }

    public class VendorItemEntityRuleResponse : VendorItemRuleBaseResponse
    {
        public long EntityId { get; set; }
    }

    public class VendorItemRuleResponse
    {
        public int RuleLevelOrder { get; set; }
        public string RuleLevel { get; set; }
        public string Entity { get; set; }
        public string VendorCode { get; set; }
        public string Rule { get; set; }
        public DateTime? ActiveDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
    }
}
