/*
 * Three build-to column choices, zero-based, with NoItems as the default value.
 */
namespace Brinofen.Web.UI.Areas.Administration.Settings.Api.Models
{
    public enum BuildToColumnOptions
    {
        NoItems,
        SuggestedItem,
        AllItems
    }
}
