namespace Brinofen.Web.UI.Config.WebApi
{
    using System;
    using System.Net;
    using System.Net.Http;
    using System.Web.Http.Controllers;
    using System.Web.Http.Filters;

    using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
    using Brinofen.Web.UI.Areas.Core.Api.Models;

    /// <summary>
    /// Lets a request through only when the signed-in user holds every one of the tasks; each such
    /// attribute on the controller and on the action must pass. Otherwise the answer is 403.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true)]
    public class PermissionAttribute : AuthorizationFilterAttribute
    {
        public PermissionAttribute(params Task[] tasks)
        {
            Tasks = tasks;
        }

        public Task[] Tasks { get; }

        public override void OnAuthorization(HttpActionContext actionContext)
        {
            var authorizationService = (IAuthorizationService)actionContext.Request.GetDependencyScope()
                .GetService(typeof(IAuthorizationService));
            if (!authorizationService.HasAuthorization(Tasks))
            {
                actionContext.Response = actionContext.Request.CreateResponse(
                    HttpStatusCode.Forbidden, new ErrorMessage("You do not have permission to do this."));
            }
        }
    }
}
