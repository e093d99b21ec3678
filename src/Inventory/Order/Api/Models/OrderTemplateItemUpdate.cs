namespace Brinofen.Web.UI.Areas.Inventory.Order.Api.Models
{
    /// <summary>
    /// Inventory.Order.Api.OrderTemplateItemUpdate
    /// Object used to update an order template item via API 
    /// </summary>
    public class OrderTemplateItemUpdate : Brinofen.Services.Shared.IConfigureAutoMapping
    {
        /// <summary>
        /// Used as the element type of SupplyOrderRequest.OfflineItemUpdates. Quantity is a double,
        /// so it may be fractional.
        /// </summary>
        public long EntityId { get; set; }
        public long ItemId { get; set; }
        public double Quantity { get; set; }
        public bool IsManual { get; set; }
        public bool IsMarkedForReview { get; set; }
    }
}
