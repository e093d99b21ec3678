namespace Brinofen.Web.UI.Config.Exceptions
{
}
