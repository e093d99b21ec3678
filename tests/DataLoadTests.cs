/*
 * Tests the data load upload endpoint. The first test builds its own in-memory Web API server from
 * WebApiConfig plus AppPathHandler, so the files the controller saves land under the test's base
 * directory. It posts a small CSV as a multipart form, then a multipart body that is cut off. The
 * second test goes through the shared Api helper and sends a JSON body.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Hosting;
using System.Web.Http;
using Xunit;

namespace Brinofen.Web.UI.Tests
{
    public class DataLoadTests
    {
        private const string Load = "Administration/DataLoad/Api/DataLoad";

        [Fact]
        public void AnUploadLandsInAppData()
        {
            var token = Api.SignIn();
            // Creates App_Data ahead of the upload so the folder exists both for the controller's
            // save and for the search below.
            var folder = Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data")).FullName;
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            // Adding this handler to the configuration makes it run ahead of every request sent to
            // the in-memory server below.
            config.MessageHandlers.Add(new AppPathHandler());
            // A full URL is needed because the request goes straight to the in-memory HttpServer,
            // not through the shared helper.
            var request = new HttpRequestMessage(HttpMethod.Post, "http://localhost/" + Load)
            {
                Content = new MultipartFormDataContent { { new StringContent("item,qty\n100,5\n"), "file", "load.csv" } }
            };
            // The token is sent as a "Token" header, the same header the second request below
            // carries.
            request.Headers.Add("Token", token);

            var client = new HttpClient(new HttpServer(config));

            Assert.Equal(HttpStatusCode.OK, client.SendAsync(request).Result.StatusCode);
            // The saved part keeps a generated BodyPart_ name rather than load.csv, so the test
            // finds it by its content.
            Assert.Contains(Directory.GetFiles(folder, "BodyPart_*"), x => File.ReadAllText(x) == "item,qty\n100,5\n");

            // This body stops inside its only part and has no closing "--XYZ--" boundary. Reading
            // it fails, and the endpoint answers 500.
            var truncated = new HttpRequestMessage(HttpMethod.Post, "http://localhost/" + Load)
            {
                Content = new StringContent("--XYZ\r\nContent-Disposition: form-data; name=\"file\"; filename=\"load.csv\"\r\n\r\nitem,qty\n100")
            };
            truncated.Content.Headers.ContentType = MediaTypeHeaderValue.Parse("multipart/form-data; boundary=XYZ");
            truncated.Headers.Add("Token", token);
            Assert.Equal(HttpStatusCode.InternalServerError, client.SendAsync(truncated).Result.StatusCode);
        }

        [Fact]
        public void ABodyThatIsNotMultipartIsRefused()
        {
            // A JSON body is not multipart, so the endpoint answers 415 before reading anything.
            var response = Api.Send(HttpMethod.Post, Load, Api.SignIn(), new { File = "item,qty" });

            Assert.Equal(HttpStatusCode.UnsupportedMediaType, response.StatusCode);
        }

        /// <summary>
        /// The shared test server's HttpContext has no worker request, so Server.MapPath answers
        /// nothing there; this one maps "~/" to the test's base directory, as the host maps it to src/.
        /// </summary>
        private class AppPathHandler : DelegatingHandler
        {
            /// <summary>
            /// A fresh context is set on every request before it reaches the controller, so each
            /// request in the test maps paths the same way.
            /// </summary>
            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                HttpContext.Current = new HttpContext(new AppWorkerRequest());
                return base.SendAsync(request, cancellationToken);
            }
        }

        /// <summary>
        /// Hosts "/" at the base directory with an empty page and query, and sends any output into
        /// a StringWriter that is never read.
        /// </summary>
        private class AppWorkerRequest : SimpleWorkerRequest
        {
            public AppWorkerRequest() : base("/", AppDomain.CurrentDomain.BaseDirectory, string.Empty, string.Empty, new StringWriter())
            {
            }

            /// <summary>
            /// Only leading slashes are trimmed before the path is combined, so "/App_Data" maps to
            /// the App_Data folder under the base directory.
            /// </summary>
            public override string MapPath(string virtualPath) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, virtualPath.TrimStart('/'));
        }
    }
}
