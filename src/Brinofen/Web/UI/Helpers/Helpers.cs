namespace Brinofen.Web.UI.Helpers
{
}
