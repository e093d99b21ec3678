/*
 * Count states numbered zero (NotCounted) through four (Counted).
 */
namespace Brinofen.Web.UI.Areas.Inventory.Count.Api.Models
{
    public enum CountStatus
    {
        NotCounted = 0,
        Pending = 1,
        Variance = 2,
        Partial = 3,
        Counted = 4
    }
}
