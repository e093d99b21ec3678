/*
 * Tests the order guide clone call and the vendor item update call, reading results back through
 * item maintenance's vendor entries and the audit table. Cloning copies a source store's vendor
 * entries for the listed vendors into another store. An update batch can both switch off existing
 * entries and add new ones.
 */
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
    public class MaintainOrderGuideTests
    {
        private const string Url = "Administration/MaintainOrderGuide/Api/MaintainOrderGuide";

        private static JToken Vendors(long entityId, long itemId) =>
            Api.Read<JObject>(Api.Get($"Api/Entity/{entityId}/Administration/ItemMaintenance/{itemId}"))["MultiOrderRatios"];

        [Fact]
        public void CloningGivesTheStoreTheSourcesItemsOfTheVendorsOnlyAndIsAudited()
        {
            // Single asserts that store 3 item 1 has exactly one vendor entry before the clone.
            var source = Vendors(3, 1).Single();

            // Vendors are passed as a repeated query key, here 5 and 2.
            Assert.True(Api.Read<bool>(Api.Get(Url + "?forEntityId=4&fromEntityId=3&vendors=5&vendors=2")));

            var cloned = Vendors(4, 1).Single();
            Assert.Equal(new object[] { (string)source["VendorCode"], (decimal)source["OrderRatio"] }, new object[] { (string)cloned["VendorCode"], (decimal)cloned["OrderRatio"] });
            // The copy keeps its vendor code and ratio but gets its own vendor entity item id.
            Assert.NotEqual((long)source["VendorEntityItemId"], (long)cloned["VendorEntityItemId"]);
            // The codes are sorted before comparing because the order of the cloned entries is not
            // asserted.
            Assert.Equal(new[] { "FF-200", "PF-200" }, Vendors(4, 2).Select(x => (string)x["VendorCode"]).OrderBy(x => x));
            var audit = Store.Table<AuditEntry>("auditEntries").Last();
            Assert.Equal(AuditEvent.ADM_OrderGuide_CloneMobileOrderGuide, audit.Event);
            // The description lists the vendor ids in request order, 5 then 2.
            Assert.Equal("Cloned VendorIDs [5, 2] from source 'Store 101 (id:3)' to 'Store 102 (id:4)'.", audit.Description);
        }

        [Fact]
        public void CloningWithoutVendorsOrForAnotherStoreIsRefused()
        {
            // Leaving out the vendors key gives BadRequest.
            Assert.Equal(HttpStatusCode.BadRequest, Api.Get(Url + "?forEntityId=5&fromEntityId=3").StatusCode);
            Assert.Equal(HttpStatusCode.Forbidden, Api.Get(Url + "?forEntityId=4&fromEntityId=3&vendors=1", Api.SignIn("itemadmin", "itemadmin123")).StatusCode);
        }

        [Fact]
        public void VendorItemsAreSwitchedOffOrAddedForTheUsersStoresOnly()
        {
            var token = Api.SignIn();
            var updates = new[]
            {
                new { VendorEntityItemId = 18L, EntityId = 5L, VendorId = 5L, ItemId = 2L, VendorCode = "PF-200", IsActive = false },
                new { VendorEntityItemId = 0L, EntityId = 5L, VendorId = 1L, ItemId = 2L, VendorCode = "FF-200", IsActive = true }
            };

            Assert.Equal(HttpStatusCode.NoContent, Api.Send(HttpMethod.Post, Url, token, updates).StatusCode);

            Assert.Equal(new[] { "PF-200:False", "FF-200:True" }, Vendors(5, 2).Select(x => (string)x["VendorCode"] + ":" + (bool)x["IsActive"]));
            Assert.Equal(HttpStatusCode.Forbidden, Api.Send(HttpMethod.Post, Url, Api.SignIn("itemadmin", "itemadmin123"), updates).StatusCode);
            // Vendor entity item 1 sent with store 5 answers NotFound, not Forbidden.
            Assert.Equal(HttpStatusCode.NotFound, Api.Send(HttpMethod.Post, Url, token, new[] { new { VendorEntityItemId = 1L, EntityId = 5L, IsActive = true } }).StatusCode);
        }
    }
}
