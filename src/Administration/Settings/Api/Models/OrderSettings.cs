/*
 * Carries an entity's zero-suggested-quantity flag and build-to column choice between client and
 * controller.
 */
namespace Brinofen.Web.UI.Areas.Administration.Settings.Api.Models
{
    public class OrderSettings
    {
        public long EntityId { get; set; }
        public bool ZeroSuggestedQty { get; set; }
        public BuildToColumnOptions BuildToColumn { get; set; }
    }
}
