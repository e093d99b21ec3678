/*
 * Tests the forecast status endpoint and the forecast dashboard over HTTP. A GET on
 * RequestAwsForecast returns one status per forecast for a store and date range. A POST on the
 * same range requests the missing forecasts, and a POST with forecastIds requests specific ones.
 * The tests compare the statuses before and after these requests. The dashboard is read by zone
 * and day for failed imports, and by store and day for audit entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Brinofen.Web.UI.Tests
{
    public class AwsForecastTests
    {
        /// <summary>
        /// Captured once, so every URL built in a run uses the same window even if the date turns
        /// during it.
        /// </summary>
        private static readonly DateTime Today = DateTime.Today;

        /// <summary>
        /// The window runs from yesterday to two days ahead: four days, inclusive.
        /// </summary>
        private static string Range(long entityId) => $"Api/RequestAwsForecast?entityId={entityId}&startDate={Today.AddDays(-1):yyyy-MM-dd}&endDate={Today.AddDays(2):yyyy-MM-dd}";

        [Fact]
        public void StatusesCombineBothServicesAndMissingForecastsAreRequestedAndExternalDatesCleared()
        {
            var token = Api.SignIn();
            var statuses = Api.Read<List<JObject>>(Api.Get(Range(4), token));
            // Server-added entries show as "manual" and the others by forecast id, so this check
            // also fixes their order.
            Assert.Equal(new[] { "manual", "401", "402", "manual" }, statuses.Select(x => (bool)x["ManuallyAdded"] ? "manual" : (string)x["Id"]));
            Assert.Equal(new bool?[] { false, false, true, false }, statuses.Select(x => (bool?)x["IsSummary"]));
            Assert.Equal(Today.AddDays(-3), (DateTime)statuses[1]["LatestGenerationDate"]);
            Assert.Equal(JTokenType.Null, statuses[0]["LatestGenerationDate"].Type);

            Assert.Equal(HttpStatusCode.NoContent, Api.Send(HttpMethod.Post, Range(4), token).StatusCode);
            Assert.Equal(HttpStatusCode.NoContent, Api.Send(HttpMethod.Post, "Api/RequestAwsForecast?forecastIds=402", token).StatusCode);

            statuses = Api.Read<List<JObject>>(Api.Get(Range(4), token));
            // After both requests, the first, third and fourth statuses are marked manually added.
            // Forecast 401 keeps its flag and its generation date.
            Assert.Equal(new[] { true, false, true, true }, statuses.Select(x => (bool)x["ManuallyAdded"]));
            Assert.Equal(Today.AddDays(-3), (DateTime)statuses[1]["LatestGenerationDate"]);
            Assert.All(new[] { 0, 3 }, i => Assert.True((DateTime)statuses[i]["LatestGenerationDate"] > Today.AddDays(-1)));
        }

        [Fact]
        public void ForecastsOfAStoreOutsideTheUsersEntityAreForbidden()
        {
            var token = Api.SignIn("support", "support123");

            Assert.Equal(HttpStatusCode.OK, Api.Get(Range(3), token).StatusCode);
            // The same user may read store 3's statuses but may not request forecasts for store 5.
            Assert.Equal(HttpStatusCode.Forbidden, Api.Send(HttpMethod.Post, Range(5), token).StatusCode);
        }

        [Fact]
        public void TheDashboardListsAZonesFailedImportsAndAStoresAudit()
        {
            var token = Api.SignIn();
            var yesterday = Today.AddDays(-1).ToString("yyyy-MM-dd");

            var failed = Api.Read<List<JObject>>(Api.Get($"Api/Forecastdashboard?zoneId=10&businessDay={yesterday}", token));
            // Each failed import is identified here by store name plus forecast type.
            Assert.Equal(new[] { "Store 101 AWS", "Store 102 POS" }, failed.Select(x => x["StoreName"] + " " + x["ForecastType"]));
            var audit = Api.Read<List<JObject>>(Api.Get($"Api/Forecastdashboard?entityId=3&auditDate={yesterday}", token));
            Assert.Equal(new[] { "Forecast import failed", "Forecast import retried" }, audit.Select(x => (string)x["AuditTitle"]));
        }
    }
}
