/*
 * Hands the Web API configuration to WebApiConfig.Register once, when the ASP.NET application
 * starts.
 */
namespace Brinofen.Web.UI
{
    using System.Web;
    using System.Web.Http;

    public class WebApiApplication : HttpApplication
    {
        protected void Application_Start()
        {
            GlobalConfiguration.Configure(WebApiConfig.Register);
        }
    }
}
