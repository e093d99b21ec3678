namespace Brinofen.Web.UI.Extensions
{
}
