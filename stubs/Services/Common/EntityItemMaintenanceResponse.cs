// Stand-in for the Inventory service tier's EntityItemMaintenanceResponse: the members the web
// application names; the rest come with issue 5.
namespace Brinofen.Inventory.Services.Contracts.Responses
{
    public class EntityItemMaintenanceResponse
    {
        public long ItemId { get; set; }
        public string ReportingUom { get; set; }
        public string Unit1 { get; set; }
        public string InventoryUnit { get; set; }
        public double SafetyStockNumber { get; set; }
        public int SafetyStockUnit { get; set; }
    }
}
