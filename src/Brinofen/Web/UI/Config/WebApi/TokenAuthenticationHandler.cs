namespace Brinofen.Web.UI.Config.WebApi
{
    using System;
    using System.Linq;
    using System.Net.Http;
    using System.Security.Principal;
    using System.Threading;
    using System.Threading.Tasks;

    using Brinofen.Web.UI.Areas.Core.Api.Interfaces;

    /// <summary>
    /// Reads the token from the request's Token header before the controller is made, verifies it and
    /// sets the principal; a renewed (sliding) token goes back in the response's Token header.
    /// Requests without a valid token stay anonymous, and the global AuthorizeAttribute answers them
    /// 401 unless the action allows anonymous.
    /// </summary>
    public class TokenAuthenticationHandler : DelegatingHandler
    {
        public const string TokenName = "Token";

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var token = request.Headers.Contains(TokenName) ? request.Headers.GetValues(TokenName).FirstOrDefault() : null;
            SetPrincipal(request, new GenericPrincipal(new GenericIdentity(string.Empty), new string[0]));
            var slidingToken = Authenticate(request, token);
            var response = await base.SendAsync(request, cancellationToken);
            if (slidingToken != null)
            {
                response.Headers.Remove(TokenName);
                response.Headers.Add(TokenName, slidingToken);
            }

            return response;
        }

        /// <summary>
        /// Sets the principal of a valid token and answers the renewed token, if one was made.
        /// </summary>
        public static string Authenticate(HttpRequestMessage request, string token)
        {
            var service = (IAuthenticationTokenManagementService)request.GetDependencyScope()
                .GetService(typeof(IAuthenticationTokenManagementService));
            var verification = string.IsNullOrEmpty(token) ? null : service.VerifyIdentity(token, DateTime.Now);
            if (verification == null)
            {
                return null;
            }

            SetPrincipal(request, new GenericPrincipal(verification.Identity, new string[0]));
            return verification.SlidingToken;
        }

        private static void SetPrincipal(HttpRequestMessage request, IPrincipal principal)
        {
            request.GetRequestContext().Principal = principal;
            Thread.CurrentPrincipal = principal;
        }
    }
}
