namespace Brinofen.Web.UI.Areas.Inventory.Order.Api.Models
{
    /// <summary>
    /// Inventory.Order.Api.SafetyStockUpdate
    /// Object used to update safety stock settings for an entity on the item via API 
    /// </summary>
    public class SafetyStockUpdate : Brinofen.Services.Shared.IConfigureAutoMapping
    {
        public long EntityId { get; set; }
        public long ItemId { get; set; }
        public int SafetyStockUnit { get; set; }
        public bool SafetyStockAutoCalc { get; set; }
        public double SafetyStockNumber { get; set; }

        /// <summary>
        /// Configures/modifies the AutoMapper settings for the current type
        /// </summary>
        /// <param name="config"></param>
        public static void ConfigureAutoMapping(AutoMapper.IMapperConfigurationExpression config)
        {
            // Every member is filled by name from InventorySafetyStockResponse. A property renamed
            // on either side is left at its default (0 or false), with no error raised by this
            // map.
            config.CreateMap<Brinofen.Inventory.Services.Contracts.Responses.InventorySafetyStockResponse, SafetyStockUpdate>();
        }
    }

    /// <summary>
    /// Inventory.Order.Api.SafetyStockUpdateRequest
    /// Contains items needing to be updated
    /// </summary>
    public class SafetyStockUpdateRequest
    {
        /// <summary>
        /// Each property named SafetyStockOriginal* sits beside an unprefixed one of the same name.
        /// This class does not implement IConfigureAutoMapping, so it sets up no map of its own.
        /// </summary>
        public long EntityId { get; set; }
        public long SalesOrderDetailId { get; set; }
        public long ItemId { get; set; }
        public string ItemCode { get; set; }
        public int SafetyStockOriginalConfiguredUnit { get; set; }
        public string SafetyStockOriginalUnitLabel { get; set; }
        public bool SafetyStockOriginalAutoCalc { get; set; }
        public double SafetyStockOriginalReportUnits { get; set; }
        public double SafetyStockOriginalNumber { get; set; }
        public int SafetyStockConfiguredUnit { get; set; }
        public string SafetyStockUnitLabel { get; set; }
        public bool SafetyStockAutoCalc { get; set; }
        public double SafetyStockNumber { get; set; }
        public double SafetyStockReportUnits { get; set; }
        public double SafetyStockInventoryUnits { get; set; }
        public double ConversionRate { get; set; }
    }
}
