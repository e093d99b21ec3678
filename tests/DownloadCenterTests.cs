/*
 * Tests the download center. Reports are queued through DownloadReports or merged through
 * CombineReports, then listed, downloaded and deleted by id. The queuing and download calls pass
 * the token in the query string and send no header token (null), while listing and deleting pass
 * it through the helper. Access depends on the report's store, and generation times are shifted to
 * the signed-in user's store time zone.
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
    public class DownloadCenterTests
    {
        /// <summary>
        /// The window runs from yesterday to tomorrow in UTC, so a report generated during the run
        /// falls inside it whatever the machine's time zone.
        /// </summary>
        private static readonly string Range = "&startDate=" + DateTime.UtcNow.AddDays(-1).ToString("yyyy-MM-dd") + "&endDate=" + DateTime.UtcNow.AddDays(1).ToString("yyyy-MM-dd");

        /// <summary>
        /// Parameters is a JSON string naming entity 5, which ties each report to that store.
        /// </summary>
        private static object Request(string title, string outputAs = "csv")
        {
            return new { Name = "DailySalesReport", Title = title, OutputAs = outputAs, Parameters = "{\"EntityId\":5}" };
        }

        /// <summary>
        /// The date range is appended after the caller's query.
        /// </summary>
        private static List<JObject> Downloads(string token, string query)
        {
            return Api.Read<List<JObject>>(Api.Get("Api/DownloadCenter/GetAvailableDownloads?" + query + Range, token));
        }

        [Fact]
        public void GeneratedReportsAreListedDeletedAndMissingOnesAre404()
        {
            var token = Api.SignIn("reporter", "reporter123");
            // The leading "?" is there because the query is appended directly to the route.
            var query = "?token=" + Uri.EscapeDataString(token);

            Assert.Equal(HttpStatusCode.NoContent, Api.Send(HttpMethod.Post, "Reporting/Api/DownloadReports" + query, null, new[] { Request("Later A"), Request("Later B", "pdf") }).StatusCode);
            // The two reports posted here are merged into one titled "Later C + Later D".
            Assert.Equal(HttpStatusCode.NoContent, Api.Send(HttpMethod.Post, "Api/DownloadCenter/CombineReports" + query, null, new[] { Request("Later C"), Request("Later D") }).StatusCode);

            // With no entity, the listing is filtered by user 1101. The "Later" prefix leaves out
            // reports posted by the other tests.
            var mine = Downloads(token, "entityId=&userId=1101").Where(x => ((string)x["Title"]).StartsWith("Later")).ToList();
            Assert.Equal(new[] { "Later A", "Later B", "Later C + Later D" }, mine.Select(x => (string)x["Title"]).OrderBy(x => x));
            Assert.All(mine, x => Assert.True((bool)x["Downloadable"]));
            var id = (int)mine.Single(x => (string)x["Title"] == "Later A")["Id"];

            Assert.Equal(HttpStatusCode.NoContent, Api.Send(HttpMethod.Delete, "Api/DownloadCenter/DeleteReportById?reportId=" + id, token).StatusCode);
            // Once deleted, the report is gone from the entity 5 listing, and downloading it
            // answers 404.
            Assert.DoesNotContain(Downloads(token, "entityId=5&userId="), x => (int)x["Id"] == id);
            Assert.Equal(HttpStatusCode.NotFound, Api.Send(HttpMethod.Get, "Api/DownloadCenter/GetDownloadById?reportId=" + id + "&token=" + Uri.EscapeDataString(token), null).StatusCode);
        }

        [Fact]
        public void OnlyAReportOfAStoreTheUserMayUseIsDownloadedOrDeleted()
        {
            var admin = Api.SignIn();
            var reporter = Api.SignIn("reporter", "reporter123");
            // This report carries no Parameters, so it names no store.
            Api.Send(HttpMethod.Post, "Reporting/Api/DownloadReports?token=" + Uri.EscapeDataString(admin), null, new[] { new { Name = "DailySalesReport", Title = "Corporate only", OutputAs = "csv" } });
            // The id is read as a string because it is placed straight into the query.
            var corporate = (string)Downloads(admin, "entityId=&userId=1").Single(x => (string)x["Title"] == "Corporate only")["Id"];
            Func<string, string, HttpStatusCode> download = (token, id) =>
                Api.Send(HttpMethod.Get, "Api/DownloadCenter/GetDownloadById?reportId=" + id + "&token=" + Uri.EscapeDataString(token), null).StatusCode;

            // Neither the reporter nor the manager may download the report, and the reporter may
            // not delete it: each call answers 403.
            Assert.Equal(HttpStatusCode.Forbidden, download(reporter, corporate));
            Assert.Equal(HttpStatusCode.Forbidden, download(Api.SignIn("manager", "manager123"), corporate));
            Assert.Equal(HttpStatusCode.Forbidden, Api.Send(HttpMethod.Delete, "Api/DownloadCenter/DeleteReportById?reportId=" + corporate, reporter).StatusCode);
        }

        [Fact]
        public void GenerationDateIsShiftedByTheSignedInUsersStoreTimeZone()
        {
            var reporter = Api.SignIn("reporter", "reporter123");
            Api.Send(HttpMethod.Post, "Reporting/Api/DownloadReports?token=" + Uri.EscapeDataString(reporter), null, new[] { Request("Time zone") });

            // Reads when the same report was generated, as seen by whichever user signed in with
            // the token.
            Func<string, DateTime> generated = token => (DateTime)Downloads(token, "entityId=&userId=1101").Single(x => (string)x["Title"] == "Time zone")["DateGenerated"];

            // Store 201 is six hours behind; the admin's corporate entity has no offset.
            Assert.Equal(TimeSpan.FromHours(-6), generated(reporter) - generated(Api.SignIn()));
        }
    }
}
