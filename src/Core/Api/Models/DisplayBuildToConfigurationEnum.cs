/*
 * Build-to display modes numbered from 1, so they differ from the zero-based BuildToColumnOptions.
 */
namespace Brinofen.Web.UI.Areas.Core.Api.Models
{
    public enum DisplayBuildToConfigurationEnum
    {
        DoNotDisplayBuildTo = 1,
        DisplayBuildToOnlyForNonSuggestedItem = 2,
        DisplayBuildToAllItems = 3,
        FollowStoreSpecificConfig = 4
    }
}
