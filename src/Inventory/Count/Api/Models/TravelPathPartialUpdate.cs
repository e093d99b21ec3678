/*
 * Names one record by Id together with its EntityId for a partial travel-path update.
 */
namespace Brinofen.Web.UI.Areas.Inventory.Count.Api.Models
{
    public class TravelPathPartialUpdate
    {
        public long Id { get; set; }
        public long EntityId { get; set; }
    }
}
