/*
 * Carries an entity id, an array of location ids and a Success flag for a location sort-order
 * update.
 */
namespace Brinofen.Web.UI.Areas.Inventory.Count.Api.Models
{
    public class UpdateLocationSortOrderViewModel
    {
        public long EntityId { get; set; }
        public long[] LocationIds { get; set; }
        public bool Success { get; set; }
    }
}
