namespace Brinofen.Web.UI.Areas.Inventory.Count.Api.Models
{
    /// <summary>
    /// A cost change a transfer request carries.
    /// </summary>
    public class UpdateCostViewModel
    {
    }
}
