/*
 * Runs the splash page admin API end to end against the stub store. Pages are saved through a POST
 * that returns their id, then read back in four ways: by id, by date range, by the zones of a
 * store entity, and as a list without content. The test checks titles, zone names and the null
 * content. A second test looks up zone types by part of a name and zones by type name. A third
 * checks the 404 and 400 replies, and a page whose zone row is gone after its ZoneId is changed in
 * the store table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Stubs;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Brinofen.Web.UI.Tests
{
    public class SplashPageTests
    {
        /// <summary>
        /// Action names are appended straight after this prefix, so it must keep its trailing
        /// slash.
        /// </summary>
        private const string Splash = "Administration/SplashPage/Api/SplashPage/";

        /// <summary>
        /// Set once, when the type is first used, to 200 days after today, so every test in the
        /// class dates its pages from the same day.
        /// </summary>
        private static readonly DateTime Day = DateTime.Today.AddDays(200);

        /// <summary>
        /// Posts the anonymous object as the page and asserts a 200 reply. Returns the body read as
        /// the page id. An object that carries an Id updates that page, and the same id comes back.
        /// </summary>
        private static long Save(string token, object page)
        {
            var response = Api.Send(HttpMethod.Post, Splash + "PostUpdateSplashPage", token, page);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return Api.Read<long>(response);
        }

        /// <summary>
        /// Keeps the order of the reply, so the assertions that use it also check the order the API
        /// returns.
        /// </summary>
        private static string[] Titles(HttpResponseMessage response) => Api.Read<List<JObject>>(response).Select(x => (string)x["Title"]).ToArray();

        [Fact]
        public void PagesAreSavedUpdatedAndShownToTheStoresOfTheirZone()
        {
            var token = Api.SignIn();
            // Has no ZoneId and runs from Day to Day+3; the test expects it to reach every store.
            var everywhere = Save(token, new { Title = "Test everywhere", Content = "<p>All</p>", IntroductionDate = Day, DiscontinueDate = Day.AddDays(3), IsActive = true });
            var south = Save(token, new { Title = "Test south", ZoneId = 11, Content = "<p>South</p>", IntroductionDate = Day, DiscontinueDate = Day, IsActive = true });
            // The update moves the discontinue date to Day+1, which the date checks below depend
            // on.
            Assert.Equal(south, Save(token, new { Id = south, Title = "Test south v2", ZoneId = 11, Content = "<p>South!</p>", IntroductionDate = Day, DiscontinueDate = Day.AddDays(1), IsActive = true }));

            var page = Api.Read<JObject>(Api.Get(Splash + "GetContentById?splashPageId=" + south, token));
            Assert.Equal(new[] { "Test south v2", "<p>South!</p>", "South", "Location - Region" }, new[] { page["Title"], page["Content"], page["ZoneName"], page["ZoneTypeName"] }.Select(x => (string)x));
            // Range Day+2 to Day+9: the south page ends at Day+1, so only the page with no zone
            // falls inside.
            Assert.Equal(new[] { "Test everywhere" }, Titles(Api.Get(Splash + $"GetContentByDateRange?startDate={Day.AddDays(2):yyyy-MM-dd}&endDate={Day.AddDays(9):yyyy-MM-dd}", token)));
            // At Day+1 entity 5 gets the zone 11 page as well, while entity 4 below gets only the
            // page with no zone.
            Assert.Equal(new[] { "Test everywhere", "Test south v2" }, Titles(Api.Get(Splash + $"GetContentBasedOnZonesByEntityId?entityId=5&date={Day.AddDays(1):yyyy-MM-dd}", token)));
            Assert.Equal(new[] { "Test everywhere" }, Titles(Api.Get(Splash + $"GetContentBasedOnZonesByEntityId?entityId=4&date={Day.AddDays(1):yyyy-MM-dd}", token)));

            // Other tests also save pages to the shared store, so only this test's two ids are
            // kept.
            var list = Api.Read<List<JObject>>(Api.Get(Splash + "GetSplashListWithNoContent", token)).Where(x => (long)x["Id"] == everywhere || (long)x["Id"] == south);
            // The page with no zone comes back with a null ZoneName.
            Assert.Equal(new[] { null, "South" }, list.Select(x => (string)x["ZoneName"]));
            Assert.All(list, x => Assert.Equal(JTokenType.Null, x["Content"].Type));
        }

        [Fact]
        public void ZoneTypesAreFoundByPartOfTheirNameAndZonesByTheirTypeName()
        {
            var token = Api.SignIn();

            // The query is lower case while the names start with a capital, so a match is expected
            // regardless of case.
            Assert.Equal(new[] { "Location - Region", "Location - CountryName" },
                Api.Read<List<JObject>>(Api.Get(Splash + "GetZoneTypesContains?zoneTypeName=location", token)).Select(x => (string)x["ZoneTypeName"]));
            // The spaces in the type name are escaped as %20, and an empty zoneName is expected to
            // return every zone of that type.
            Assert.Equal(new[] { "North", "South" },
                Api.Read<List<JObject>>(Api.Get(Splash + "GetZonesByZoneType?zoneTypeName=Location%20-%20Region&zoneName=", token)).Select(x => (string)x["ZoneName"]));
        }

        [Fact]
        public void AnUnknownPageIsNotFoundAndAStoreIsNeededForTheActiveContent()
        {
            var token = Api.SignIn();

            Assert.Equal(HttpStatusCode.NotFound, Api.Get(Splash + "GetContentById?splashPageId=9999", token).StatusCode);
            Assert.Equal(HttpStatusCode.BadRequest, Api.Get(Splash + $"GetContentBasedOnZonesByEntityId?entityId=0&date={Day:yyyy-MM-dd}", token).StatusCode);

            // A page of a zone that is gone is listed without its zone.
            var page = Save(token, new { Title = "Test gone zone", ZoneId = 41, Content = "<p>x</p>", IntroductionDate = Day, DiscontinueDate = Day, IsActive = true });
            // The stub row is changed in place under the store's lock. Zone 998 is expected to
            // have no zone row.
            lock (Store.Sync)
            {
                Store.Table<SplashContentResponse>("splashContents").Single(x => x.Id == page).ZoneId = 998;
            }

            var listed = Api.Read<List<JObject>>(Api.Get(Splash + "GetSplashListWithNoContent", token)).Single(x => (long)x["Id"] == page);
            Assert.Equal(JTokenType.Null, listed["ZoneName"].Type);
        }
    }
}
