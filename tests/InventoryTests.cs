/*
 * Covers the read and update endpoints for stock counts, item activity, vendors, admin order
 * history and bulk prep, using the data held for stores 3, 4 and 5. Get fails the test unless the
 * answer is 200 OK and returns the parsed body. Post sends with the given token or a fresh default
 * sign-in, and Day gives a yyyy-MM-dd date relative to today. Some tests sign in as chef to check
 * that text comes back translated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using Microsoft.AspNet.SignalR;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Brinofen.Web.UI.Tests
{
    public class InventoryTests
    {
        private static HttpResponseMessage Post(string url, object body, string token = null) => Api.Send(HttpMethod.Post, url, token ?? Api.SignIn(), body);

        private static T Get<T>(string url, string token = null)
        {
            var response = Api.Get(url, token);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return Api.Read<T>(response);
        }

        private static string Day(int days) => DateTime.Today.AddDays(days).ToString("yyyy-MM-dd");

        [Fact]
        public void ACountComesWithItsHeaderAndItsStoresTravelPath()
        {
            // Count 301 of store 3 comes back with its header, and its items grouped by location,
            // with locations and items in a fixed order.
            var count = Get<JObject>("Inventory/Count/Api/CountHistory?entityId=3&countId=301");

            Assert.Equal(new object[] { "Weekly Count", "1042" }, new object[] { (string)count["Header"]["StockCountTypeName"], (string)count["Header"]["StrReferenceNumber"] });
            Assert.Equal(new[] { "Walk-in cooler:TOM01,CHK01,MLK01", "Dry storage:BUN01,CKD01" },
                count["Locations"].Select(x => x["Location"] + ":" + string.Join(",", x["Items"].Select(i => (string)i["ItemCode"]))));
            Assert.Equal(HttpStatusCode.NotFound, Api.Get("Inventory/Count/Api/CountHistory?entityId=3&countId=999").StatusCode);
            // The clerk's token from the nested Api.With calls must still be refused store 4's
            // count.
            Api.With("clerk", "Inventory_InventoryCount_CanView", _ => Api.With("clerk", "Administration_Settings_CustomCounts_CanAccess",
                token => Assert.Equal(HttpStatusCode.Forbidden, Api.Get("Inventory/Count/Api/CountHistory?entityId=4&countId=301", token).StatusCode)));
        }

        [Fact]
        public void TheActiveCountIsTheStoresOpenCount()
        {
            var active = Get<JObject>("Inventory/Count/Api/CountType?entityId=3");
            // Store 3 has open count 302 of type 1; store 4 has none open.
            Assert.Equal(new object[] { true, 302L, 1L }, new object[] { (bool)active["IsCountActive"], (long)active["StockCountId"], (long)active["CountType"] });
            Assert.False((bool)Get<JObject>("Inventory/Count/Api/CountType?entityId=4")["IsCountActive"]);
        }

        [Fact]
        public void CustomCountTypesAreSavedPerStoreTypeAndTheStoreIsTold()
        {
            const string Url = "Api/Administration/Settings/CustomCountTypes/";
            var types = new[] { new { EntityId = 5, CountTypeEnum = "Custom2", CustomName = "Bar", IsActive = true } };
            Assert.Equal(HttpStatusCode.NoContent, Post(Url + "PostCustomCountTypes", types).StatusCode);
            // The second post for the same store and type replaces the first, so only one row
            // remains, holding the new name and the inactive flag.
            Assert.Equal(HttpStatusCode.NoContent, Post(Url + "PostCustomCountTypes", new[] { new { EntityId = 5, CountTypeEnum = "Custom2", CustomName = "Bar stock", IsActive = false } }).StatusCode);

            var saved = Get<List<JObject>>(Url + "GetCustomCountTypes?entityId=5");
            // The type posted by the name Custom2 comes back as the number 6.
            Assert.Equal("6 Bar stock False", saved.Select(x => x["CountTypeEnum"] + " " + x["CustomName"] + " " + x["IsActive"]).Single());
            // Saving must send countSettingsChanged to SignalR group "5", the id of the store
            // saved.
            Assert.Equal("countSettingsChanged", GlobalHost.SentMessages.Last(x => x.Group == "5").Method);
        }

        [Fact]
        public void ATravelPathFrequencyIsUpdatedOnlyForAnItemAtTheLocation()
        {
            const string Url = "Inventory/Count/Api/TravelPathFrequency";
            Assert.Equal(HttpStatusCode.NoContent, Post(Url, new { EntityId = 4, ItemId = 101, LocationId = 41, Frequency = "11010" }).StatusCode);

            var cooler = Get<JObject>("Inventory/Count/Api/CountHistory?entityId=4&countId=401")["Locations"].Single();
            // The new frequency string shows on item 101 in the single location of count 401.
            Assert.Equal("11010", (string)cooler["Items"].Single(x => (long)x["ItemId"] == 101)["Frequency"]);
            // Item 103 is not at location 41, so the answer is 404. A location id of 0 is a bad
            // request rather than a failed lookup.
            Assert.Equal(HttpStatusCode.NotFound, Post(Url, new { EntityId = 4, ItemId = 103, LocationId = 41, Frequency = "11010" }).StatusCode);
            Assert.Equal(HttpStatusCode.BadRequest, Post(Url, new { EntityId = 4, ItemId = 101, LocationId = 0, Frequency = "11010" }).StatusCode);
        }

        [Fact]
        public void ItemActivityRunsTheStockOnHandThroughTheTranslatedMovementsOfThePeriod()
        {
            var items = Get<List<JObject>>("Api/ItemActivity/Items?entityId=3&searchText=tomat&startDate=" + Day(-10) + "&endDate=" + Day(0));
            Assert.Equal("TOM01", (string)items.Single()["ItemCode"]);

            var lines = Get<List<JObject>>("Api/ItemActivity/Item?entityId=3&itemId=101&startDate=" + Day(-10) + "&endDate=" + Day(-1) + "&includeGiveaways=false", Api.SignIn("chef", "chef123"));
            // Read as chef, line types come in Spanish and OnHand is a running balance. It starts
            // at 50, 18 consumed leaves 32, 25 received gives 57, and 21 consumed gives 36, which
            // is also the closing figure.
            Assert.Equal(new[] { "Inventario inicial 50", "Consumo por ventas 32", "Pedido recibido 57", "Consumo por ventas 36", "Inventario final 36" },
                lines.Select(x => x["LineType"] + " " + (decimal)x["OnHand"]));

            var english = Get<List<JObject>>("Api/ItemActivity/Item?entityId=3&itemId=101&startDate=" + Day(-10) + "&endDate=" + Day(-1) + "&includeGiveaways=false");
            // The third line, the received order, carries an HTML popup with the order number and
            // the receiver's name.
            Assert.Equal("Order Number: 101-0002<br/>Received By: Mona Manager", (string)english[2]["PopupMessage"]);
        }

        [Fact]
        public void GiveawaysAreAnItemsActivityOnlyWhenAskedFor()
        {
            var url = "Api/ItemActivity/Item?entityId=3&itemId=203&startDate=" + Day(-5) + "&endDate=" + Day(-1) + "&includeGiveaways=";

            // With includeGiveaways=true a giveaway line appears between the opening and closing
            // lines; with false it is dropped.
            Assert.Equal(new[] { "Beginning Inventory", "Daily Giveaways", "Closing Inventory" }, Get<List<JObject>>(url + "true").Select(x => (string)x["LineType"]));
            Assert.Equal(new[] { "Beginning Inventory", "Closing Inventory" }, Get<List<JObject>>(url + "false").Select(x => (string)x["LineType"]));
        }

        [Fact]
        public void VendorsOfAStoreWithTheirItemsRatiosAndDeliverySettings()
        {
            // Store 3's vendors come back sorted by name.
            Assert.Equal(new[] { "Bakery Bros", "Dairy Direct", "Fresh Farms" }, Get<List<JObject>>("Api/Inventory/Vendors/GetByEntity?entityId=3").Select(x => (string)x["Name"]));
            Assert.Equal("Dairy Direct", (string)Get<JObject>("Api/Entity/3/Vendors/2/GetVendorByEntityIdAndVendorId")["Name"]);

            var items = Get<List<JObject>>("Api/Entity/3/Vendors/GetVendorEntityItemsByVendorByEntity?vendorId=1");
            // Only item rows above id 100 are compared, each with its vendor code, an order ratio
            // of 25 or 50 and its active flag.
            Assert.Equal(new[] { "FF-TOM 25 True", "FF-CHK 50 True" }, items.Where(x => (long)x["ItemId"] > 100).Select(x => x["VendorCode"] + " " + (decimal)x["OrderRatio"] + " " + x["IsActive"]));
            // The lowercase item code still finds FF-CHK, item 103.
            Assert.Equal(103, (long)Get<List<JObject>>("Api/Entity/3/Vendors/GetByEntityIdVendorIdItemCode?vendorId=1&itemCode=ff-chk").Single()["ItemId"]);
            // This endpoint gives the same ratios as fractions, 25 as 0.25 and 50 as 0.5; FF-200
            // is left out of the comparison.
            Assert.Equal(new[] { "FF-TOM 0.25", "FF-CHK 0.5" }, Get<List<JObject>>("Api/Entity/3/Vendors/GetVendorEntityItemsOrderRatio?vendorId=1").Where(x => (string)x["VendorCode"] != "FF-200").Select(x => x["VendorCode"] + " " + (decimal)x["OrderRatio"]));

            var update = new[] { new { VendorId = 2, AutoReceiveDelayMinutes = 120, NormalDeliveryTime = "05:00:00" } };
            // The update for store 4 is read back from that store's vendor entities as a 120
            // minute delay and delivery at 05:00.
            Assert.Equal(HttpStatusCode.NoContent, Post("Api/Entity/4/Inventory/Vendors/PostUpdateVendorEntities", update).StatusCode);
            var dairy = Get<List<JObject>>("Api/Entity/4/Inventory/Vendors/GetVendorEntitiesByEntity").Single(x => (long)x["VendorId"] == 2);
            Assert.Equal("120 05:00:00", dairy["AutoReceiveDelayMinutes"] + " " + dairy["NormalDeliveryTime"]);
        }

        [Theory]
        [InlineData("Api/Entity/4/Vendors/3/GetVendorByEntityIdAndVendorId")]
        [InlineData("Api/Entity/5/Vendors/GetVendorEntityItemsByVendorByEntity?vendorId=1")]
        public void AVendorNotAssignedToTheStoreIsNotFound(string url)
        {
            // Vendor 3 is not assigned to store 4 and vendor 1 not to store 5, so both lookups
            // give 404 rather than an empty result.
            Assert.Equal(HttpStatusCode.NotFound, Api.Get(url).StatusCode);
        }

        [Fact]
        public void AdminOrderHistoryGivesTheOrdersOfEveryStoreOrderedThatDay()
        {
            // A date with a time of 15:00 still selects every order of that day, across all
            // stores.
            var orders = Get<List<JObject>>("Inventory/Order/Api/AdminOrderHistory/GetOrdersForAdminHistory?date=" + Day(-5) + "T15:00:00");

            Assert.Equal(new[] { "6 Store 101 ReceivedByRestaurant", "20 Store 102 ReceivedByRestaurant" }, orders.Select(x => x["Id"] + " " + x["StoreName"] + " " + x["TransmissionStatus"]));
            // A date that cannot be parsed is a bad request.
            Assert.Equal(HttpStatusCode.BadRequest, Api.Get("Inventory/Order/Api/AdminOrderHistory/GetOrdersForAdminHistory?date=soon").StatusCode);
        }

        [Fact]
        public void BulkPrepGivesTheProductionCentresAndAStoresItemsByCentreAndName()
        {
            Assert.Equal(new[] { "Bakery", "Grill", "Prep table" }, Get<List<string>>("Inventory/Production/Api/BulkPrep"));
            // Centres come sorted by name, and store 3's items by centre, then by name.
            Assert.Equal(new[] { "Bakery Brownies", "Grill Chili", "Prep table Diced tomatoes", "Prep table Sliced onions" },
                Get<List<JObject>>("Inventory/Production/Api/BulkPrep?entityId=3").Select(x => x["ProductionCenter"] + " " + x["Name"]));
        }
    }
}
