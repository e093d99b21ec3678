/*
 * Tests report download, the report portal lists, the report menu and the sales summary. Downloads
 * pass the sign-in token in the query string and send no token to Api.Send. The file comes back as
 * JSON holding a base64 stream, which File decodes. Several dates are built from today so they
 * move with the run date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Brinofen.Web.UI.Tests
{
    public class ReportingTests
    {
        /// <summary>
        /// Builds the download URL. The parameters JSON and the token are both escaped for the
        /// query, and a null token leaves the token key out altogether.
        /// </summary>
        private static string Download(string token, string outputAs, string parameters = "{\"EntityId\":5}")
        {
            return "Reporting/Api/DownloadReport?name=DailySalesReport&title=Daily%20Sales&outputAs=" + outputAs
                + "&parameters=" + Uri.EscapeDataString(parameters) + (token == null ? "" : "&token=" + Uri.EscapeDataString(token));
        }

        /// <summary>
        /// The returned FileStreamResult: in the started host the action writes the file to the
        /// response itself; in the in-memory server the result comes back as JSON.
        /// </summary>
        private static (string ContentType, string Text) File(HttpResponseMessage response)
        {
            var result = Api.Read<JObject>(response);
            // The serialised buffer can be longer than what was written, so only the first _length
            // bytes are decoded as UTF-8.
            var bytes = Convert.FromBase64String((string)result["FileStream"]["_buffer"]);
            return ((string)result["ContentType"], Encoding.UTF8.GetString(bytes, 0, (int)result["FileStream"]["_length"]));
        }

        [Fact]
        public void ReportIsRenderedFromItsNameTitleAndParametersWithTheTokenInTheQueryString()
        {
            var response = Api.Send(HttpMethod.Get, Download(Api.SignIn("reporter", "reporter123"), "csv", "{\"EntityId\":5,\"StartDate\":\"2024-05-01\"}"), null);

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            var file = File(response);
            Assert.Equal("text/csv", file.ContentType);
            // The CSV lists the report name, the title and each parameter in the order given, one
            // per CRLF-ended line.
            Assert.Equal("Report,DailySalesReport\r\nTitle,Daily Sales\r\nEntityId,5\r\nStartDate,2024-05-01\r\n", file.Text);
        }

        [Fact]
        public void EachOutputFormatHasItsContentType()
        {
            var token = Api.SignIn();

            Assert.Equal("application/pdf", File(Api.Send(HttpMethod.Get, Download(token, "pdf"), null)).ContentType);
            // Upper-case PDF is accepted too, and the body starts with the PDF header.
            Assert.StartsWith("%PDF-1.4", File(Api.Send(HttpMethod.Get, Download(token, "PDF"), null)).Text);
            Assert.Equal("application/vnd.ms-excel", File(Api.Send(HttpMethod.Get, Download(token, "excel"), null)).ContentType);
        }

        [Fact]
        public void UnknownFormatOrMissingParametersAre400AndNoTokenIs401()
        {
            var token = Api.SignIn();

            Assert.Equal(HttpStatusCode.BadRequest, Api.Send(HttpMethod.Get, Download(token, "docx"), null).StatusCode);
            // Parameters of a single space count as missing.
            Assert.Equal(HttpStatusCode.BadRequest, Api.Send(HttpMethod.Get, Download(token, "pdf", " "), null).StatusCode);
            // Without the token key the download answers Unauthorized.
            Assert.Equal(HttpStatusCode.Unauthorized, Api.Send(HttpMethod.Get, Download(null, "pdf"), null).StatusCode);
        }

        [Fact]
        public void ReportPortalListsReportsGroupsListsCashiersAndCounts()
        {
            var token = Api.SignIn("reporter", "reporter123");
            // A seven-day window ending today, for the cashier and stock count lookups.
            var from = DateTime.Today.AddDays(-7).ToString("yyyy-MM-dd");
            var to = DateTime.Today.ToString("yyyy-MM-dd");

            var reports = Api.Read<List<JObject>>(Api.Get("Api/ReportPortal?userId=1101", token));
            var dailySales = reports.Single(x => (long)x["Id"] == 439);
            Assert.Equal("pdf", (string)dailySales["OutputAs"]);
            // Report 439 carries two customizations, versions 2 and 3, while report 435 has none.
            Assert.Equal(new[] { "2", "3" }, dailySales["Customizations"].Select(x => (string)x["ReportVersion"]));
            Assert.Empty(reports.Single(x => (long)x["Id"] == 435)["Customizations"]);
            Assert.Equal(new[] { 1068L }, Api.Read<List<JObject>>(Api.Get("Api/ReportPortal/EndOfMonthReports?userId=1101", token)).Select(x => (long)x["Id"]));
            // SortOrder is compared as text.
            Assert.Contains(Api.Read<List<JObject>>(Api.Get("Api/ReportPortal", token)), x => (long)x["Id"] == 3 && (string)x["SortOrder"] == "10");
            Assert.Equal(new[] { "Ascending", "Descending" }, Api.Read<List<JObject>>(Api.Get("Api/ReportPortal/GetDropdownListItems?listId=2", token)).Select(x => (string)x["Text"]));
            Assert.Equal(new[] { "Ana Cruz", "Ben Ortiz" }, Api.Read<List<JObject>>(Api.Get($"Api/ReportPortal/GetEntityCashiersWithDateRange?entityId=5&startDate={from}&endDate={to}", token)).Select(x => (string)x["Name"]));
            // status is left empty and the call still returns counts 501 and 503.
            Assert.Equal(new[] { 501L, 503L }, Api.Read<List<JObject>>(Api.Get($"Api/ReportPortal/GetEntityStockCountsWithDateRange?entityId=5&status=&countTypeId=1&startDate={from}&endDate={to}", token)).Select(x => (long)x["Id"]));
        }

        [Fact]
        public void ReportMenuIsSortedAndTranslatedIntoTheUsersCultureOrKeepsItsKey()
        {
            // The reporter gets Spanish names and the default user gets English ones.
            var spanish = Api.Read<List<JObject>>(Api.Get("Api/ReportPortal/GetReportMenuItems", Api.SignIn("reporter", "reporter123")));
            var english = Api.Read<List<JObject>>(Api.Get("Api/ReportPortal/GetReportMenuItems", Api.SignIn()));

            Assert.Equal(new[] { 1, 2, 3, 4 }, spanish.Select(x => (int)x["SortOrder"]));
            Assert.Equal("Ventas diarias", (string)spanish[1]["Name"]);
            // An item with no translation keeps its resource key as the name.
            Assert.Equal("ReportMenuItemCashierKeystrokeReport1071", (string)spanish[3]["Name"]);
            Assert.Equal("Daily Sales", (string)english[1]["Name"]);
        }

        [Fact]
        public void SalesSummaryCoversSevenDaysFromTheDateAndTellsTheLastPolledDate()
        {
            var token = Api.SignIn("reporter", "reporter123");
            // Six days back, so the seven days run up to today.
            var start = DateTime.Today.AddDays(-6);

            var days = Api.Read<List<JObject>>(Api.Get("Api/SalesSummary?entityId=5&startDate=" + start.ToString("yyyy-MM-dd"), token));

            // One row per day for seven consecutive days, starting at the given date.
            Assert.Equal(Enumerable.Range(0, 7).Select(i => start.AddDays(i)), days.Select(x => (DateTime)x["Date"]));
            // days[4] is four days after the start, two days before today.
            Assert.Equal(275.0, (double)days[4]["GrossSales"]);
            Assert.Equal(250.0, (double)days[4]["NetSales"]);
            // Without startDate the call answers a single date, today here, instead of rows.
            Assert.Equal(DateTime.Today, Api.Read<DateTime>(Api.Get("Api/SalesSummary?entityId=5", token)));
        }
    }
}
