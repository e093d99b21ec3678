namespace Brinofen.Web.UI.Config.WebApi
{
    using System;
    using System.Linq;
    using System.Net.Http;
    using System.Security.Principal;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Web.Http.Filters;

    using Brinofen.Web.UI.Areas.Core.Api.Interfaces;

    /// <summary>
    /// Reads the token from the request's Token header, verifies it and sets the principal; a renewed
    /// (sliding) token goes back in the response's Token header. Requests without a valid token stay
    /// anonymous, and the global AuthorizeAttribute answers them 401 unless the action allows anonymous.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class TokenAuthenticationFilterAttribute : Attribute, IAuthenticationFilter
    {
        public const string TokenName = "Token";

        private const string SlidingTokenKey = "SlidingToken";

        public virtual bool AllowMultiple => true;

        public Task AuthenticateAsync(HttpAuthenticationContext context, CancellationToken cancellationToken)
        {
            var token = ReadToken(context.Request);
            var service = (IAuthenticationTokenManagementService)context.Request.GetDependencyScope()
                .GetService(typeof(IAuthenticationTokenManagementService));
            var verification = string.IsNullOrEmpty(token) ? null : service.VerifyIdentity(token, DateTime.Now);
            if (verification != null)
            {
                context.Principal = new GenericPrincipal(verification.Identity, new string[0]);
                if (verification.SlidingToken != null)
                {
                    context.Request.Properties[SlidingTokenKey] = verification.SlidingToken;
                }
            }
            else
            {
                OnNoValidToken(context);
            }

            return Task.FromResult(0);
        }

        public Task ChallengeAsync(HttpAuthenticationChallengeContext context, CancellationToken cancellationToken)
        {
            object slidingToken;
            if (context.Request.Properties.TryGetValue(SlidingTokenKey, out slidingToken))
            {
                context.Result = new SlidingTokenResult(context.Result, (string)slidingToken);
            }

            return Task.FromResult(0);
        }

        protected virtual string ReadToken(HttpRequestMessage request)
        {
            return request.Headers.Contains(TokenName) ? request.Headers.GetValues(TokenName).FirstOrDefault() : null;
        }

        protected virtual void OnNoValidToken(HttpAuthenticationContext context)
        {
        }

        private class SlidingTokenResult : System.Web.Http.IHttpActionResult
        {
            private readonly System.Web.Http.IHttpActionResult _inner;
            private readonly string _token;

            public SlidingTokenResult(System.Web.Http.IHttpActionResult inner, string token)
            {
                _inner = inner;
                _token = token;
            }

            public async Task<HttpResponseMessage> ExecuteAsync(CancellationToken cancellationToken)
            {
                var response = await _inner.ExecuteAsync(cancellationToken);
                response.Headers.Remove(TokenName);
                response.Headers.Add(TokenName, _token);
                return response;
            }
        }
    }
}
