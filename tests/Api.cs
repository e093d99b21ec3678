/*
 * Runs the program's own Web API inside an in-memory HttpServer for tests, built once on first use
 * and shared by every test. Requests first pass through HttpContextHandler, which sets
 * HttpContext.Current and swaps in a request context that also copies the principal to the thread
 * and to HttpContext. SignIn posts credentials to Api/SignIn and returns the Token field. Send
 * attaches that token as a "Token" header and sends any body as JSON. With grants a task to a
 * stored user only while its action runs, and tests run one at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using Brinofen.Foundation.Services;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Stubs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Brinofen.Web.UI.Tests
{
    /// <summary>
    /// The program's own Web API set-up in an in-memory server, with HttpContext.Current set for
    /// each request; calls sign in through the sign-in stand-in.
    /// </summary>
    public static class Api
    {
        private static readonly Lazy<HttpClient> Client = new Lazy<HttpClient>(() =>
        {
            // Once Mono's System.Web starts, settings come from the web configuration, which a test
            // run lacks: the stand-in data is read first, while App.config still answers.
            ContainerConfig.Create().GetInstance<IUserAuthenticationQueryService>().ValidateUser(null, null);

            // Mono's forms authentication reads the application's virtual path, which ASP.NET
            // hosting sets.
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            // Index 0 puts this handler ahead of any message handler that WebApiConfig.Register
            // added, so those handlers already see HttpContext.Current.
            config.MessageHandlers.Insert(0, new HttpContextHandler());
            // Error responses carry the exception details, so a failing call shows its cause in
            // the test output.
            config.IncludeErrorDetailPolicy = IncludeErrorDetailPolicy.Always;
            config.EnsureInitialized();
            return new HttpClient(new HttpServer(config)) { BaseAddress = new Uri("http://localhost/") };
        });

        public static string SignIn(string userName = "admin", string password = "admin123")
        {
            var response = Send(HttpMethod.Post, "Api/SignIn", null, new { UserName = userName, Password = password });
            // A refused sign-in gives null instead of throwing; passed to Send, null adds no Token
            // header, so the call goes out anonymous.
            return response.IsSuccessStatusCode ? Read<JObject>(response)["Token"].Value<string>() : null;
        }

        public static HttpResponseMessage Send(HttpMethod method, string url, string token, object body = null)
        {
            var request = new HttpRequestMessage(method, url);
            if (token != null)
            {
                request.Headers.Add("Token", token);
            }

            if (body != null)
            {
                // JsonConvert keeps the declared property names, so the sign-in body is
                // {"UserName":"admin","Password":"admin123"}.
                request.Content = new StringContent(JsonConvert.SerializeObject(body));
                request.Content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
            }

            // Result blocks until the response arrives, and a failure surfaces wrapped in an
            // AggregateException.
            return Client.Value.SendAsync(request).Result;
        }

        /// <summary>Runs the action while the user (clerk: entity 4, manager: entity 3) holds the task.</summary>
        public static void With(string userName, string task, Action<string> action)
        {
            // Single throws unless exactly one stored user has the name. Adding to that shared row
            // means the sign-in and later checks see the task. The password follows the name plus
            // "123", so "clerk" signs in with "clerk123".
            var user = Store.Table<StoredUser>("users").Single(x => x.UserName == userName);
            user.Tasks.Add(task);
            try
            {
                action(SignIn(userName, userName + "123"));
            }
            finally
            {
                // This runs even if the action throws. If the user already held the task, the Add
                // made a duplicate and Remove drops one copy, so the count returns to what it was.
                user.Tasks.Remove(task);
            }
        }

        /// <summary>
        /// Without a token, each call signs in again as the default admin.
        /// </summary>
        public static HttpResponseMessage Get(string url, string token = null) => Send(HttpMethod.Get, url, token ?? SignIn());

        public static T Read<T>(HttpResponseMessage response)
        {
            return JsonConvert.DeserializeObject<T>(response.Content.ReadAsStringAsync().Result);
        }

        private class HttpContextHandler : DelegatingHandler
        {
            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                // This is set before the request reaches any controller or filter, so code reading
                // HttpContext.Current sees this request's url. The query is passed without its
                // leading "?".
                HttpContext.Current = new HttpContext(
                    new HttpRequest(string.Empty, request.RequestUri.ToString(), request.RequestUri.Query.TrimStart('?')),
                    new HttpResponse(new StringWriter()));
                var context = request.GetRequestContext();
                // The in-memory host's context is replaced by copying its properties. The
                // principal is not copied here: whatever sets it later goes through the override
                // below.
                request.SetRequestContext(new WebHostLikeRequestContext
                {
                    Configuration = context.Configuration,
                    IncludeErrorDetail = context.IncludeErrorDetail,
                    IsLocal = context.IsLocal,
                    RouteData = context.RouteData,
                    Url = context.Url,
                    VirtualPathRoot = context.VirtualPathRoot
                });
                return base.SendAsync(request, cancellationToken);
            }
        }

        /// <summary>
        /// Like ASP.NET hosting, gives the principal to the thread and the HttpContext too.
        /// </summary>
        private class WebHostLikeRequestContext : HttpRequestContext
        {
            public override IPrincipal Principal
            {
                get => base.Principal;
                set
                {
                    base.Principal = value;
                    Thread.CurrentPrincipal = value;
                    // This relies on HttpContext.Current being non-null, which holds because the
                    // handler sets it before installing this context.
                    HttpContext.Current.User = value;
                }
            }
        }
    }
}
