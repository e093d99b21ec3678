namespace Brinofen.Web.UI
{
    using System.Web.Http;

    using Brinofen.Web.UI.Config.WebApi;

    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            config.MapHttpAttributeRoutes();
            config.Routes.MapHttpRoute("DefaultApi", "Api/{controller}/{id}", new { id = RouteParameter.Optional });

            // Json.NET answers every request.
            config.Formatters.Remove(config.Formatters.XmlFormatter);

            config.DependencyResolver = new StructureMapDependencyResolver(ContainerConfig.Create());
            config.MessageHandlers.Add(new TokenAuthenticationHandler());

            config.Filters.Add(new AuthorizeAttribute());
            config.Filters.Add(new ErrorMessageExceptionFilterAttribute());
        }
    }
}
