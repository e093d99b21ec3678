/*
 * Holds site-wide settings, currently just the login colour scheme value.
 */
namespace Brinofen.Web.UI.Areas.Administration.Settings.Api.Models {
    public class SiteSettings {
        public short LoginColorScheme { get; set; }
    }
}
