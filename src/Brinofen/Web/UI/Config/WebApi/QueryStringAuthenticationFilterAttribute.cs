namespace Brinofen.Web.UI.Config.WebApi
{
    using System.Linq;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Web.Http.Filters;
    using System.Web.Http.Results;

    /// <summary>
    /// The token authentication for links a browser opens itself: the token comes in the query
    /// string's "token" value, and a request without a valid one is answered 401.
    /// </summary>
    public class QueryStringAuthenticationFilterAttribute : TokenAuthenticationFilterAttribute
    {
        protected override string ReadToken(HttpRequestMessage request)
        {
            return request.GetQueryNameValuePairs()
                .Where(x => string.Equals(x.Key, TokenName, System.StringComparison.OrdinalIgnoreCase))
                .Select(x => x.Value)
                .FirstOrDefault();
        }

        protected override void OnNoValidToken(HttpAuthenticationContext context)
        {
            if (context.Principal?.Identity is BaseIdentity)
            {
                return;
            }

            context.ErrorResult = new UnauthorizedResult(new AuthenticationHeaderValue[0], context.Request);
        }
    }
}
