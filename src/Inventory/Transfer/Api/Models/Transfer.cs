namespace Brinofen.Web.UI.Areas.Inventory.Transfer.Api.Models
{
    /// <summary>
    /// A transfer of items between two stores, as an approval or decline carries it.
    /// </summary>
    public class Transfer
    {
    }
}
