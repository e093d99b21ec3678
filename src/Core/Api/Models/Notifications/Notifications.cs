namespace Brinofen.Web.UI.Areas.Core.Api.Models.Notifications
{
}
