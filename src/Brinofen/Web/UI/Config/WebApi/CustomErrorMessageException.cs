namespace Brinofen.Web.UI.Config.WebApi
{
    using System;
    using System.Net;

    /// <summary>
    /// Answers the request with the status code and the error message.
    /// </summary>
    public class CustomErrorMessageException : Exception
    {
        public CustomErrorMessageException(HttpStatusCode statusCode, ErrorMessage errorMessage)
            : base(errorMessage.Message)
        {
            StatusCode = statusCode;
            ErrorMessage = errorMessage;
        }

        public HttpStatusCode StatusCode { get; }

        public ErrorMessage ErrorMessage { get; }
    }
}
