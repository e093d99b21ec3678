/*
 * Carries a request to transfer a list of items in a given direction to a target entity id,
 * together with a list of cost update entries.
 */
using System.Collections.Generic;
using Brinofen.Web.UI.Areas.Inventory.Count.Api.Models;
using Brinofen.Web.UI.Areas.Inventory.Transfer.Api.Enums;

namespace Brinofen.Web.UI.Areas.Inventory.Transfer.Api.Models
{
    public class TransferItemsRequest
    {
        public TransferDirection Direction { get; set; }
        public long ToEntityId { get; set; }
        public List<TransferableItem> Items { get; set; }
        public List<UpdateCostViewModel> UpdateCosts { get; set; }
    }
}
