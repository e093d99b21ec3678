/*
 * Two stock count states: Open at zero, Applied at one.
 */
namespace Brinofen.Web.UI.Areas.Inventory.Count.Api.Models.Enums
{
    public enum StockCountStatus
    {
        Open = 0,
        Applied = 1
    }
}
