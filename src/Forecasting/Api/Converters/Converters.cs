namespace Brinofen.Web.UI.Areas.Forecasting.Api.Converters
{
}
