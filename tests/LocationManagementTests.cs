/*
 * Tests offsite locations of store 3 through the save, list and single-read calls. It covers the
 * address validation that fills in or corrects an address, the candidates answered for an
 * ambiguous address, and the audit trail. Names carry a Guid because saved locations persist and
 * Find expects at most one match per name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using Brinofen.Services.Shared.Auditing;
using Brinofen.Services.Shared.Auditing.Enums;
using Brinofen.Stubs;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Brinofen.Web.UI.Tests
{
    public class LocationManagementTests
    {
        private const string Locations = "Api/Financial/LocationManagement/";

        /// <summary>
        /// addressValidated goes in the query as True or False from bool.ToString, and the location
        /// is the body.
        /// </summary>
        private static HttpResponseMessage Save(string token, object location, bool validated = false) =>
            Api.Send(HttpMethod.Post, Locations + "OffsiteLocation?addressValidated=" + validated, token, location);

        /// <summary>
        /// Returns null when no location has the name, and throws when several do.
        /// </summary>
        private static JObject Find(string token, string name) =>
            Api.Read<List<JObject>>(Api.Get(Locations + "OffsiteLocations?entityId=3", token)).SingleOrDefault(x => (string)x["LocationName"] == name);

        [Fact]
        public void LocationsAreAddedWithTheirValidatedAddressListedReadUpdatedAndAudited()
        {
            var token = Api.SignIn();
            var name = "Stadium " + Guid.NewGuid();
            Assert.Equal(HttpStatusCode.OK, Save(token, new { EntityId = 3, Active = true, LocationName = name, Address1 = "7 stadium rd" }).StatusCode);
            // A location with no address at all is still saved.
            Assert.Equal(HttpStatusCode.OK, Save(token, new { EntityId = 3, Active = true, LocationName = "Hall " + name }).StatusCode);

            var stadium = Find(token, name);
            // Only the street was sent; it comes back capitalised, with city, state, ZIP and
            // county filled in.
            Assert.Equal(new[] { "7 Stadium Rd", "Columbus", "OH", "43215", "Franklin" }, new[] { "Address1", "City", "State", "ZipCode", "County" }.Select(x => (string)stadium[x]));
            Assert.NotNull(Find(token, "Hall " + name));
            Assert.Equal(name, (string)Api.Read<JObject>(Api.Get(Locations + "OffsiteLocation?entityId=3&id=" + stadium["Id"], token))["LocationName"]);

            stadium["Active"] = false;
            stadium["Address1"] = "42 Lake Shore Dr";
            // The other address parts are nulled, and after saving, the county is the one for the
            // new street.
            stadium["City"] = stadium["State"] = stadium["ZipCode"] = stadium["County"] = null;
            Assert.Equal(HttpStatusCode.OK, Save(token, stadium).StatusCode);
            Assert.Equal("Cook", (string)Find(token, name)["County"]);
            // Only the first location's entries are taken. Its second save, which changed both
            // Active and the address, yields a status-changed entry and an updated entry after the
            // added one.
            var audited = Store.Table<AuditEntry>("auditEntries").Where(x => x.Description.StartsWith(name + " ")).Select(x => x.Event).ToArray();
            Assert.Equal(new[] { AuditEvent.Administration_OffsiteLocationAdded, AuditEvent.Administration_OffsiteLocationStatusChanged, AuditEvent.Administration_OffsiteLocationUpdated }, audited);
        }

        [Fact]
        public void AnAddressFoundSeveralTimesAnswersTheCandidatesAndOneNotFoundIs404()
        {
            var token = Api.SignIn();
            var name = "Fair " + Guid.NewGuid();

            // An ambiguous address answers with a list of candidate addresses instead of saving,
            // here one in each of two states.
            var candidates = Api.Read<List<JObject>>(Save(token, new { EntityId = 3, LocationName = name, Address1 = "100 Main St", City = "Springfield" }));
            Assert.Equal(new[] { "IL", "MO" }, candidates.Select(x => (string)x["Components"]["state_abbreviation"]));
            Assert.Equal(HttpStatusCode.NotFound, Save(token, new { EntityId = 3, LocationName = name, Address1 = "9 Nowhere Ln" }).StatusCode);
            // Neither the ambiguous address nor the unknown one left a saved location.
            Assert.Null(Find(token, name));

            // A validated address with its county is saved as given.
            var chosen = new { EntityId = 3, LocationName = name, Address1 = "100 Main St", City = "Springfield", State = "MO", ZipCode = "65806", County = "Greene" };
            Assert.Equal(HttpStatusCode.OK, Save(token, chosen, true).StatusCode);
            Assert.Equal("Greene", (string)Find(token, name)["County"]);
        }

        [Fact]
        public void ADuplicateNameIsRefusedAndAnotherStoresLocationIsNotShown()
        {
            var token = Api.SignIn();

            // The name is already used in store 3, so the save answers Conflict.
            Assert.Equal(HttpStatusCode.Conflict, Save(token, new { EntityId = 3, LocationName = "City Hall", Address1 = "1 Harbor Way" }).StatusCode);
            // Location 2 read under store 3 answers Unauthorized rather than Forbidden.
            Assert.Equal(HttpStatusCode.Unauthorized, Api.Get(Locations + "OffsiteLocation?entityId=3&id=2", token).StatusCode);
        }
    }
}
