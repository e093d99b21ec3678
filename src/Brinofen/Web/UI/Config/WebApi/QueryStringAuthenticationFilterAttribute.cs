namespace Brinofen.Web.UI.Config.WebApi
{
    using System;
    using System.Linq;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Web.Http.Filters;
    using System.Web.Http.Results;

    /// <summary>
    /// The token authentication for links a browser opens itself: the token comes in the query
    /// string's "token" value, and a request without a valid one is answered 401.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class QueryStringAuthenticationFilterAttribute : Attribute, IAuthenticationFilter
    {
        public bool AllowMultiple => false;

        public Task AuthenticateAsync(HttpAuthenticationContext context, CancellationToken cancellationToken)
        {
            var token = context.Request.GetQueryNameValuePairs()
                .Where(x => string.Equals(x.Key, TokenAuthenticationHandler.TokenName, StringComparison.OrdinalIgnoreCase))
                .Select(x => x.Value)
                .FirstOrDefault();
            TokenAuthenticationHandler.Authenticate(context.Request, token);
            context.Principal = context.Request.GetRequestContext().Principal;
            if (!(context.Principal?.Identity is BaseIdentity))
            {
                context.ErrorResult = new UnauthorizedResult(new AuthenticationHeaderValue[0], context.Request);
            }

            return Task.FromResult(0);
        }

        public Task ChallengeAsync(HttpAuthenticationChallengeContext context, CancellationToken cancellationToken)
        {
            return Task.FromResult(0);
        }
    }
}
