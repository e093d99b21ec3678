// Stand-in for the Inventory service tier's contract: a store's settings of an inventory item.
using System.Collections.Generic;

namespace Brinofen.Inventory.Services.Contracts.Responses
{
    public class EntityItemMaintenanceResponse
    {
        public long ItemId { get; set; }
        public long EntityId { get; set; }
        public string Description { get; set; }
        public decimal InventoryUnitCost { get; set; }
        public bool InventoryUnitCostCalculated { get; set; }
        public string ReportingUom { get; set; }
        public string Unit1 { get; set; }
        public string InventoryUnit { get; set; }
        public decimal OnHand { get; set; }
        public string ItemType { get; set; }
        public long ClassificationId { get; set; }
        public string Classification { get; set; }
        public bool IsSuggestedItem { get; set; }
        public bool IsSuggestedItemByHeadOffice { get; set; }
        public bool IsMaintenanceFavorite { get; set; }
        public bool IsMultiOrder { get; set; }
        public IEnumerable<VendorEntityItemResponse> MultiOrderRatios { get; set; }
        public double BuildTo { get; set; }
        public double UPTQty { get; set; }
        public bool UPTAutoCalc { get; set; }
        public double SafetyStockNumber { get; set; }
        public int SafetyStockUnit { get; set; }
        public bool SafetyStockAutoCalc { get; set; }
        public int DefaultOrderQuantity { get; set; }
        public int DisplayBuildToEnum { get; set; }
        public byte ProcessingTime { get; set; }
        public bool IsProcessingTimeFromHO { get; set; }
        public byte DefaultProcessingTime { get; set; }
        public bool UseProcessingTime { get; set; }
        public bool UseProcessingTimeFromHO { get; set; }
        public double? MinOrderQty { get; set; }
        public double? MaxOrderQty { get; set; }
    }
}
