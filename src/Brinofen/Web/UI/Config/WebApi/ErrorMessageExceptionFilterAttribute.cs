namespace Brinofen.Web.UI.Config.WebApi
{
    using System.Net;
    using System.Net.Http;
    using System.Web.Http.Filters;

    using Brinofen.Services.Shared.Exceptions;

    /// <summary>
    /// Turns the exceptions that tell of a client's fault into their HTTP answers with an ErrorMessage body.
    /// </summary>
    public class ErrorMessageExceptionFilterAttribute : ExceptionFilterAttribute
    {
        public override void OnException(HttpActionExecutedContext context)
        {
            var exception = context.Exception;
            var custom = exception as CustomErrorMessageException;
            if (custom != null)
            {
                context.Response = context.Request.CreateResponse(custom.StatusCode, custom.ErrorMessage);
            }
            else if (exception is MissingResourceException)
            {
                context.Response = context.Request.CreateResponse(HttpStatusCode.NotFound, new ErrorMessage(exception.Message));
            }
            else if (exception is PreconditionFailedException)
            {
                context.Response = context.Request.CreateResponse(HttpStatusCode.PreconditionFailed, new ErrorMessage(exception.Message));
            }
            else if (exception is InvalidCredentialsException)
            {
                context.Response = context.Request.CreateResponse(HttpStatusCode.Unauthorized, new ErrorMessage(exception.Message));
            }
        }
    }
}
