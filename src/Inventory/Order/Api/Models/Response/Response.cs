namespace Brinofen.Web.UI.Areas.Inventory.Order.Api.Models.Response
{
}
