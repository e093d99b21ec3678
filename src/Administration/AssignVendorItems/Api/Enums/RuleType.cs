/*
 * Two rule scopes: Restaurant (0, the default) and Zone (1).
 */
namespace Brinofen.Web.UI.Areas.Administration.AssignVendorItems.Api.Enums
{
    public enum RuleType
    {
        Restaurant,
        Zone
    }
}
