namespace Brinofen.Web.UI.Areas.Inventory.Adjustments.Api.Models
{
    /// <summary>
    /// adjustment source.
    /// </summary>
    public enum InventoryAdjustmentSource
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 matches no named source.
        /// </summary>
        POS = 1,
        InFORM = 2,
        API = 3,
    }

    /// <summary>
    /// adjustment stock type.
    /// </summary>
    public enum InventoryAdjustmentStockAdjustType
    {
        Giveaway = 1,
        Sample = 2,
        Waste = 3,
    }
}
