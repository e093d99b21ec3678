namespace Brinofen.Web.UI.Areas.Inventory.Count.Api.Models
{
    /// <summary>
    /// An item a transfer request carries.
    /// </summary>
    public class TransferableItem
    {
    }
}
