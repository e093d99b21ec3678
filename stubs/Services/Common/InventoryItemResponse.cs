// Stand-in for the Inventory service tier's contract: an inventory item.
namespace Brinofen.Inventory.Services.Contracts.Responses
{
    public class InventoryItemResponse
    {
        public long ItemId { get; set; }
        public string Description { get; set; }
        public string ItemCode { get; set; }
    }
}
