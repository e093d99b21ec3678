/*
 * Deleted is 0, so an unset status defaults to Deleted.
 */
namespace Brinofen.Web.UI.Areas.Forecasting.Api.Enums
{
    public enum PromotionStatus
    {
        Deleted = 0,
        Active = 1
    }
}
