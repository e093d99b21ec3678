namespace Brinofen.Web.UI.Areas.Inventory.Transfer.Api.Models
{
    /// <summary>
    /// A transfer's header with the stores at both ends.
    /// </summary>
    public class TransferHeaderWithEntities
    {
        public long TransferFromEntityId { get; set; }

        public string TransferStatus { get; set; }
    }
}
