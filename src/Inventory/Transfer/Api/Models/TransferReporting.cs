namespace Brinofen.Web.UI.Areas.Inventory.Transfer.Api.Models
{
    /// <summary>
    /// A transfer as its report shows it.
    /// </summary>
    public class TransferReporting
    {
        public long SendingEntityId { get; set; }

        public string Status { get; set; }
    }
}
