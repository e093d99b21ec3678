/*
 * Per-user preference keys numbered 1 to 4; the value 0 names no member.
 */
namespace Brinofen.Web.UI.Areas.Administration.User.Api.Models
{
    public enum UserSettingEnum
    {
        OrderColumnPreferences = 1,
        DefaultSupplierPreference = 2,
        StoreSummaryFavouriteView = 3,
        ForecastFilterPreference = 4
    }
}
