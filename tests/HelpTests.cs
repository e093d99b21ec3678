/*
 * Exercises help articles end to end through the HelpArticle endpoint. PUT creates an article with
 * its menu links and returns the new id, and POST adds a translation. GET, HEAD and DELETE then
 * look articles up by id, by article or by page URL and culture. Other tests cover title
 * validation, the route list built from menu URLs and the stored menu items. Most articles saved
 * here stay in the store, so each test uses titles and page URLs of its own.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Brinofen.Web.UI.Tests
{
    public class HelpTests
    {
        private const string Articles = "Administration/Help/Api/HelpArticle";

        /// <summary>
        /// Builds an article with one menu item per URL given, each named after the article title.
        /// It PUTs the article, fails the test on any status but OK, and returns the id read from
        /// the body.
        /// </summary>
        private static long SaveArticle(string token, string title, params string[] menuUrls)
        {
            var article = new
            {
                Title = title,
                Description = title + " explained",
                URL = "https://docs.example/" + title,
                HelpArticleMenuItems = menuUrls.Select(url => new { Name = title, URL = url })
            };
            var response = Api.Send(HttpMethod.Put, Articles, token, article);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return Api.Read<long>(response);
        }

        [Fact]
        public void HelpArticlesAreSavedFoundTranslatedAndDeleted()
        {
            var token = Api.SignIn();
            var waste = SaveArticle(token, "Waste", "/Test/Waste");
            // Banking is also linked to /Test/Waste, so a lookup of that page finds both articles.
            var banking = SaveArticle(token, "Banking", "/Test/Banking", "/Test/Waste");

            var all = Api.Read<List<JObject>>(Api.Get(Articles, token));
            Assert.Contains(all, x => (long)x["Id"] == waste);
            Assert.Equal("Banking", (string)Api.Read<JObject>(Api.Get(Articles + "?id=" + banking, token))["Title"]);

            var translation = new { Title = "Merma", Description = "Merma explicada", URL = "https://docs.example/es", CultureId = 2, HelpArticleId = waste };
            Assert.Equal(HttpStatusCode.OK, Api.Send(HttpMethod.Post, Articles, token, translation).StatusCode);
            Assert.Single(Api.Read<List<JObject>>(Api.Get(Articles + "?helpArticleId=" + waste, token)));

            var spanish = Api.Read<List<JObject>>(Api.Get(Articles + "?pageUrl=%2FTest%2FWaste&culture=es-ES", token));
            // With es-ES the page gives the Spanish title of Waste, and Banking under its own
            // title because it has no translation. The descending sort puts "Merma" before
            // "Banking" whatever order the response used.
            Assert.Equal(new[] { "Merma", "Banking" }, spanish.Select(x => (string)x["Title"]).OrderByDescending(x => x));
            var english = Api.Read<List<JObject>>(Api.Get(Articles + "?pageUrl=%2FTest%2FWaste&culture=en-US", token));
            Assert.Contains(english, x => (string)x["Title"] == "Waste");

            // HEAD only reports whether a page has any article: 204 when one exists, 404 when none
            // does.
            Assert.Equal(HttpStatusCode.NoContent, Api.Send(HttpMethod.Head, Articles + "?pageUrl=%2FTest%2FBanking&culture=en-US", token).StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, Api.Send(HttpMethod.Head, Articles + "?pageUrl=%2FTest%2FNone&culture=en-US", token).StatusCode);

            Assert.Equal(HttpStatusCode.NoContent, Api.Send(HttpMethod.Delete, Articles + "?id=" + banking, token).StatusCode);
            // After the delete, Banking's page has no article left, so the same HEAD now gives
            // 404.
            Assert.Equal(HttpStatusCode.NotFound, Api.Send(HttpMethod.Head, Articles + "?pageUrl=%2FTest%2FBanking&culture=en-US", token).StatusCode);
        }

        [Fact]
        public void ArticleWithoutTitleIsRefused()
        {
            // A title of only white space counts as missing and yields 400 with a message naming
            // Title.
            var response = Api.Send(HttpMethod.Put, Articles, Api.SignIn(), new { Title = " ", Description = "x" });

            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
            Assert.Contains("Title", (string)Api.Read<JObject>(response)["Message"]);
        }

        [Fact]
        public void HelpRoutesAreTheDistinctMenuUrlsStartingWithASlash()
        {
            var token = Api.SignIn();
            SaveArticle(token, "Routes1", "/Test/Route", "https://outside.example/page");
            SaveArticle(token, "Routes2", "/Test/Route");

            var routes = Api.Read<List<string>>(Api.Get("Api/HelpArticleRoutes", token));

            // Both articles link /Test/Route, yet it must appear exactly once. The absolute
            // outside URL is left out because it does not start with a slash.
            Assert.Single(routes, "/Test/Route");
            Assert.DoesNotContain("https://outside.example/page", routes);
        }

        [Fact]
        public void MenuItemsAreTheStoredOnes()
        {
            var items = Api.Read<List<JObject>>(Api.Get("Administration/Help/Api/MenuItems"));

            Assert.Contains(items, x => (string)x["URL"] == "/Inventory/Waste" && (string)x["Name"] == "Waste");
        }
    }
}
