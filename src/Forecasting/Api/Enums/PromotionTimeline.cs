/*
 * Uninitialized is -10, so an unset value defaults to InProgress (0).
 */
namespace Brinofen.Web.UI.Areas.Forecasting.Api.Enums
{
    public enum PromotionTimeline
    {
        Uninitialized = -10,
        Completed = -1,
        InProgress = 0,
        Pending = 1,
    }
}
