/*
 * Setting scopes with explicit values: Application 0, Global 1, Store 2.
 */
namespace Brinofen.Web.UI.Areas.Administration.Settings.Api.Models
{
    public enum SettingEnums
    {
        Application = 0,
        Global = 1,
        Store = 2
    }
}
