namespace Brinofen.Web.UI.Areas.Administration.MobileOrderGuide.Api.Models
{
}
