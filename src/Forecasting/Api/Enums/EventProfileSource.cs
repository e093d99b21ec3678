/*
 * Numbering starts at 1, so Manual is 2 and SalesItem is 3.
 */
namespace Brinofen.Web.UI.Areas.Forecasting.Api.Enums
{
    public enum EventProfileSource
    {
        Empirical = 1,
        Manual,
        SalesItem
    }
}
