/*
 * Exercises the vendor item rule API end to end over HTTP. Each test signs in through Api, saves
 * or reads rules for a vendor code, and checks the JSON the server returns. Save and Rules wrap
 * the two calls most tests repeat, so an id from Save can be matched against the list Rules
 * fetches. A rule is saved, then applied with a POST carrying vendorCode and entityId, and only
 * then listed, since ApplyDate is set by the apply step. Item lookups, zone type searches and the
 * 403 answers for users without access are covered too.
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
    public class AssignVendorItemsTests
    {
        /// <summary>
        /// Every action in this class hangs off this route: sub-actions are appended as path
        /// segments and filters as query strings.
        /// </summary>
        private const string Url = "Administration/AssignVendorItems/Api/AssignVendorItems";

        /// <summary>
        /// Reads the rules as raw JSON objects so tests can pick fields by name without a typed
        /// model; the vendor code is concatenated into the query as is.
        /// </summary>
        private static List<JObject> Rules(string token, string vendorCode) =>
            Api.Read<List<JObject>>(Api.Get(Url + "/GetVendorItemRulesListByVendorCode?vendorCode=" + vendorCode, token));

        private static long Save(string token, object rule)
        {
            // The same POST inserts a rule when no VendorItemRuleId is given, and updates or
            // deletes one when it is.
            var response = Api.Send(HttpMethod.Post, Url, token, rule);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            // The body is the rule's id. A rule the server does not save still answers 200, but
            // with id 0.
            return Api.Read<long>(response);
        }

        [Fact]
        public void SavedStoreAndZoneRulesAreListedAndApplied()
        {
            var token = Api.SignIn();
            // Times are sent off midnight so the checks below can see them widened to whole days:
            // ActiveDate comes back as today at 00:00 and ExpirationDate as day 9 at 23:59.
            var entityRule = Save(token, new { VendorCode = "T-AVI", VendorId = 1, EntityId = 3, Rule = "Exclude", RuleType = "Restaurant", ActiveDate = DateTime.Today.AddHours(10), ExpirationDate = DateTime.Today.AddDays(9).AddHours(8) });
            Save(token, new { VendorCode = "T-AVI", ZoneId = 40, ZoneTypeId = 5, Rule = "Include", RuleType = "Zone", ActiveDate = DateTime.Today.AddDays(-1) });
            // Applying answers 204 with no body. It runs before the listing because ApplyDate is
            // null until a rule is applied.
            Assert.Equal(HttpStatusCode.NoContent, Api.Send(HttpMethod.Post, Url + "?vendorCode=T-AVI&entityId=3", token).StatusCode);

            var rules = Rules(token, "T-AVI");
            var zone = rules.Single(x => (string)x["RuleType"] == "Zone");
            var store = rules.Single(x => (string)x["RuleType"] == "Restaurant");
            Assert.Equal(new[] { "North Market", "Marketing - Area" }, new[] { (string)zone["ZoneName"], (string)zone["ZoneTypeName"] });
            Assert.Equal(new object[] { entityRule, "Store 101", "Fresh Farms" }, new object[] { (long)store["VendorItemRuleId"], (string)store["EntityName"], (string)store["VendorName"] });
            Assert.Equal(DateTime.Today, (DateTime)store["ActiveDate"]);
            Assert.Equal(DateTime.Today.AddDays(9).AddHours(23).AddMinutes(59), (DateTime)store["ExpirationDate"]);
            // The zone rule carries an ApplyDate too, although the apply call named only entity 3.
            Assert.All(rules, x => Assert.NotNull((DateTime?)x["ApplyDate"]));
        }

        [Fact]
        public void ARuleIsChangedUnappliedOrDeletedByItsIdAndARuleOfNoKnownTypeIsNotSaved()
        {
            var token = Api.SignIn();
            var id = Save(token, new { VendorCode = "T-AVI2", EntityId = 4, Rule = "Include", RuleType = "Restaurant" });
            Api.Send(HttpMethod.Post, Url + "?vendorCode=T-AVI2&entityId=4", token);

            // Saving with an existing id updates that rule and returns the same id instead of a
            // new one.
            Assert.Equal(id, Save(token, new { VendorItemRuleId = id, VendorCode = "T-AVI2", EntityId = 4, Rule = "Exclude", RuleType = "Restaurant" }));
            var rule = Rules(token, "T-AVI2").Single();
            Assert.Equal("Exclude", (string)rule["Rule"]);
            // Changing a rule clears the ApplyDate set by the apply call above, so an edited rule
            // must be applied again.
            Assert.Null((DateTime?)rule["ApplyDate"]);

            // With no RuleType the save is refused by returning id 0 rather than an error status.
            Assert.Equal(0, Save(token, new { VendorCode = "T-AVI2", EntityId = 4, Rule = "Include" }));
            // Deletion goes through the same save call, with Deleted set and the rule named by its
            // id.
            Save(token, new { VendorItemRuleId = id, VendorCode = "T-AVI2", EntityId = 4, RuleType = "Restaurant", Deleted = true });
            Assert.Empty(Rules(token, "T-AVI2"));
        }

        [Fact]
        public void VendorItemsComeByIdAndOfNationalVendorsWithTheirRuleState()
        {
            var token = Api.SignIn();
            var bun = Api.Read<JObject>(Api.Get(Url + "?vendorItemId=2", token));
            Assert.Equal("Prime Foods", (string)bun["VendorName"]);
            Assert.True((bool)bun["IsDiscontinued"]);
            Assert.False((bool)Api.Read<JObject>(Api.Get(Url + "?vendorItemId=4", token))["IsDiscontinued"]);

            // With no query, the base route lists the items of national vendors, each with its
            // rule state and zone rules attached.
            var national = Api.Read<List<JObject>>(Api.Get(Url, token));
            Assert.Equal(new[] { "DD-300", "DD-500", "PF-100", "PF-200" }, national.Select(x => (string)x["VendorCode"]).OrderBy(x => x));
            var patty = national.Single(x => (string)x["VendorCode"] == "PF-100");
            Assert.True((bool)patty["AnyActiveRules"]);
            Assert.Equal(40, (int)patty["VendorItemZoneRule"].Single()["ZoneId"]);

            // An unknown id gives 404, while 0 is refused as bad input with 400.
            Assert.Equal(HttpStatusCode.NotFound, Api.Get(Url + "?vendorItemId=99", token).StatusCode);
            Assert.Equal(HttpStatusCode.BadRequest, Api.Get(Url + "?vendorItemId=0", token).StatusCode);
        }

        [Fact]
        public void ZoneTypesAreFoundByPartOfTheirNameAndZonesByType()
        {
            var token = Api.SignIn();
            // The search matches part of the name regardless of case: lower-case "market" finds
            // "Marketing - Area".
            Assert.Equal("Marketing - Area", (string)Api.Read<List<JObject>>(Api.Get(Url + "?zoneTypeName=market", token)).Single()["ZoneTypeName"]);
            var zones = Api.Read<List<JObject>>(Api.Get(Url + "/GetZonesByZoneType?zoneTypeName=Marketing%20-%20Area", token));
            Assert.Equal(new[] { "North Market", "South Market" }, zones.Select(x => (string)x["ZoneName"]));
            // An empty type name is refused with 400.
            Assert.Equal(HttpStatusCode.BadRequest, Api.Get(Url + "/GetZonesByZoneType?zoneTypeName=", token).StatusCode);
        }

        [Fact]
        public void ApplyingToAStoreTheUserMayNotUseIsForbidden()
        {
            // Both users hold valid tokens, so the refusals are 403, not 401: one may not apply
            // rules to entity 4, the other may not read an item at all.
            var token = Api.SignIn("itemadmin", "itemadmin123");
            Assert.Equal(HttpStatusCode.Forbidden, Api.Send(HttpMethod.Post, Url + "?vendorCode=PF-100&entityId=4", token).StatusCode);
            Assert.Equal(HttpStatusCode.Forbidden, Api.Get(Url + "?vendorItemId=1", Api.SignIn("manager", "manager123")).StatusCode);
        }
    }
}
