/*
 * Checks sign-in and the token check every API request passes. A valid token opens a route, and a
 * missing, malformed or expired token gets 401. A valid user lacking the route's task gets 403.
 * Tokens are also built directly with FormsAuthenticationTokenManagementService at chosen issue
 * times, so renewal and expiry are tested without waiting.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using Brinofen.Web.UI.Areas.Core.Api.Services;
using Xunit;

namespace Brinofen.Web.UI.Tests
{
    public class AuthenticationTests
    {
        [Fact]
        public void SignInGivesATokenThatOpensTheApi()
        {
            var token = Api.SignIn();

            Assert.NotNull(token);
            Assert.Equal(HttpStatusCode.OK, Api.Get("Api/HelpArticleRoutes", token).StatusCode);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            // The sign-in call itself is sent with a null token, that is, unauthenticated.
            var response = Api.Send(HttpMethod.Post, "Api/SignIn", null, new { UserName = "admin", Password = "wrong" });

            Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("not-a-token")]
        public void RequestWithoutAValidTokenGets401(string token)
        {
            var response = Api.Send(HttpMethod.Get, "Api/HelpArticleRoutes", token);

            Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
        }

        [Fact]
        public void UserWithoutTheTaskGets403()
        {
            var token = Api.SignIn("manager", "manager123");

            Assert.Equal(HttpStatusCode.Forbidden, Api.Get("Administration/Help/Api/HelpArticle", token).StatusCode);
            Assert.Equal(HttpStatusCode.Forbidden, Api.Get("Administration/Help/Api/MenuItems", token).StatusCode);
        }

        [Fact]
        public void TokenOlderThanAMinuteIsRenewedInTheResponse()
        {
            Api.SignIn();
            var tokens = new FormsAuthenticationTokenManagementService();
            // The third argument is the issue time; setting it back ages the token without
            // waiting.
            var fresh = tokens.CreateToken("admin", 1, DateTime.Now);
            var old = tokens.CreateToken("admin", 1, DateTime.Now.AddMinutes(-5));

            // A token younger than a minute is left as is, so no Token header comes back.
            Assert.False(Api.Get("Api/HelpArticleRoutes", fresh).Headers.Contains("Token"));
            // A five-minute-old token is still accepted. The response carries a different token in
            // the Token header, and that new token works on its own.
            var renewed = Api.Get("Api/HelpArticleRoutes", old).Headers.GetValues("Token").Single();
            Assert.NotEqual(old, renewed);
            Assert.Equal(HttpStatusCode.OK, Api.Get("Api/HelpArticleRoutes", renewed).StatusCode);
        }

        [Fact]
        public void ExpiredTokenGets401()
        {
            Api.SignIn();
            // At three hours old, unlike five minutes, the token is past renewal and the request
            // is refused.
            var expired = new FormsAuthenticationTokenManagementService().CreateToken("admin", 1, DateTime.Now.AddHours(-3));

            Assert.Equal(HttpStatusCode.Unauthorized, Api.Get("Api/HelpArticleRoutes", expired).StatusCode);
        }
    }
}
