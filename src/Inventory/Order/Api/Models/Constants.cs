/*
 * Holds one integer constant, OverdueScheduledOrdersNumDaysToShow, set to zero and compiled into
 * callers.
 */
namespace Brinofen.Web.UI.Areas.Inventory.Order.Api.Models
{
    /// <summary>
    /// Brinofen.Web.UI.Areas.Inventory.Order.Api.Constants
    /// </summary>
    public class Constants
    {
        public const int OverdueScheduledOrdersNumDaysToShow = 0;
    }
}
