namespace Brinofen.Web.UI.Areas.Admnistration.MobileOrderGuide.Api.Models
{
}
