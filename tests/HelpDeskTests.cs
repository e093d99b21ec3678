/*
 * Drives the help desk script endpoints with one admin token. The test lists the scripts and
 * previews script 3 against shift data, then runs its update and previews again to see the rows
 * gone. A second test checks that an unknown or inactive script id is rejected.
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
    public class HelpDeskTests
    {
        private const string HelpDesk = "Administration/HelpDesk/Api/";

        /// <summary>
        /// Posts one script request and fails the test unless the answer is 200 OK, so callers only
        /// ever handle the parsed body.
        /// </summary>
        private static JObject Run(string token, string action, object script)
        {
            var response = Api.Send(HttpMethod.Post, HelpDesk + action, token, script);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return Api.Read<JObject>(response);
        }

        [Fact]
        public void ScriptsAreListedReviewedAndRunWithTheStoredTextAndThePostedValues()
        {
            var token = Api.SignIn();
            var scripts = Api.Read<List<JObject>>(Api.Get(HelpDesk + "GetScripts", token));
            Assert.Equal(new[] { 1, 2, 3 }, scripts.Select(x => (int)x["Id"]));
            Assert.Equal(new[] { "entityid", "date" }, scripts[2]["Parameters"].Select(x => (string)x["Name"]));

            var parameters = new[] { new { Name = "entityid", Value = (object)3 }, new { Name = "date", Value = (object)DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") } };
            // The posted ReviewScript text is not what runs: the cashier names expected here show
            // that the stored text of script 3 is used, filtered by the posted store and
            // yesterday's date.
            var orphans = Run(token, "ExecuteReviewScript", new { Id = 3, ReviewScript = "SELECT * FROM tbShift", Parameters = parameters });
            Assert.Equal(new[] { "Dee", "Fay" }, orphans["Results"].Select(x => (string)x["CashierName"]));

            // The posted DELETE text is likewise ignored, so the record count is the two rows the
            // review returned.
            var update = Run(token, "ExecuteUpdateScript", new { Id = 3, ExecuteScript = "DELETE FROM tbShift", TicketNumber = "T-17", ReasonText = "orphans", Parameters = parameters });
            Assert.Equal(2, (int)update["RecordCount"]);
            Assert.Equal(0, (int)Run(token, "ExecuteReviewScript", new { Id = 3, Parameters = parameters })["RecordCount"]);
        }

        [Theory]
        [InlineData(99)]
        [InlineData(4)]
        public void AnUnknownOrInactiveScriptIsRefused(int id)
        {
            var response = Api.Send(HttpMethod.Post, HelpDesk + "ExecuteUpdateScript", Api.SignIn(), new { Id = id, ExecuteScript = "DELETE FROM tbShift" });

            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
        }
    }
}
