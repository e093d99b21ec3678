namespace Brinofen.Web.UI.Config.Extensions
{
}
