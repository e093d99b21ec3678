// Stand-in for the Inventory service tier's contract: an item with activity in a date range.
namespace Brinofen.Inventory.Services.Contracts.Responses
{
    public class ItemActivityItemResponse
    {
        public long ItemId { get; set; }
        public string Name { get; set; }
        public string InventoryUnit { get; set; }
        public string ItemCode { get; set; }
        public bool IsRecipe { get; set; }
        public bool Discontinued { get; set; }
    }
}
