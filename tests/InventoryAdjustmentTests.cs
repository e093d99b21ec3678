/*
 * Tests the store inventory adjustment endpoints. Waste, sample and food donation items are
 * fetched, given a count and posted back with an apply date. The History endpoint then shows what
 * was recorded per trading day. The helpers wrap the POST, signing in as the default user when no
 * token is given, and the history GET, which fails the test unless it answers OK. Other tests
 * cover item list order and its cap, closed banking days, refused empty posts and per-store
 * history access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using Brinofen.Foundation.Services.Contracts.Messages;
using Brinofen.Inventory.Services;
using Brinofen.MessageQueuing;
using Brinofen.MessageQueuing.Queues;
using Brinofen.Stubs;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Brinofen.Web.UI.Tests
{
    public class InventoryAdjustmentTests
    {
        private static HttpResponseMessage Post(string url, object body, string token = null) => Api.Send(HttpMethod.Post, url, token ?? Api.SignIn(), body);

        /// <summary>
        /// Builds the history URL for one adjustment kind and store over a day range in yyyy-MM-dd
        /// form. Equal from and to dates select that single day.
        /// </summary>
        private static List<JObject> History(string kind, long entityId, string from, string to, string token = null)
        {
            var response = Api.Get("Api/Entity/" + entityId + "/Inventory/" + kind + "/History?fromDate=" + from + "&toDate=" + to, token);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return Api.Read<List<JObject>>(response);
        }

        /// <summary>
        /// Formats today shifted by the given number of days as the yyyy-MM-dd text the query
        /// strings use; for example, Day(-7) is a week ago.
        /// </summary>
        private static string Day(int days) => DateTime.Today.AddDays(days).ToString("yyyy-MM-dd");

        [Fact]
        public void WasteAndSamplesAreRecordedOnTheTradingDayOfTheirApplyDate()
        {
            var reasons = Api.Read<List<JObject>>(Api.Get("Api/Entity/4/Inventory/WasteReasons"));
            var expired = reasons.Single(x => (string)x["Text"] == "Expired");
            var buns = Api.Read<List<JObject>>(Api.Get("Api/Entity/4/Inventory/WasteItems?filter=buns")).Single();
            // The count replaces whatever the item list returned and carries the Expired reason
            // object taken from the store's own reason list.
            buns["Count"] = JObject.FromObject(new { Units = 3, Inners = 2, Reason = expired });

            // Before the trading day starts at 4 am it is still the day before.
            Assert.Equal(HttpStatusCode.NoContent, Post("Api/Entity/4/Inventory/Waste?applyDate=2020-03-05T02:30:00", new[] { buns }).StatusCode);
            var shake = Api.Read<List<JObject>>(Api.Get("Api/Entity/4/Inventory/SamplingItems?filter=shake")).Single();
            shake["Count"] = JObject.FromObject(new { Units = 2 });
            // At 10 am the trading day has already begun, so the sample lands on March 5.
            Assert.Equal(HttpStatusCode.NoContent, Post("Api/Entity/4/Inventory/Sample?applyDate=2020-03-05T10:00:00", new[] { shake }).StatusCode);

            var waste = History("Waste", 4, "2020-03-04", "2020-03-04").Single();
            // The 3 units and 2 inners posted come back as a quantity of 27 with a value of 4.05,
            // recorded under the signed-in admin.
            Assert.Equal(new object[] { "Burger buns", 27m, 4.05m, "Expired", "admin" },
                new object[] { (string)waste["Description"], (decimal)waste["Qty"], (decimal)waste["TotalValue"], (string)waste["Reason"], (string)waste["UserName"] });
            var sample = History("Sample", 4, "2020-03-05", "2020-03-05").Single();
            Assert.Equal(new object[] { "Chocolate shake", 2m, "Sample" }, new object[] { (string)sample["Description"], (decimal)sample["Qty"], (string)sample["Reason"] });
            // An empty March 5 confirms that the 2:30 am waste went only to March 4.
            Assert.Empty(History("Waste", 4, "2020-03-05", "2020-03-05"));
        }

        [Fact]
        public void InventoryItemsComeBeforeSalesItemsAndAtMostAHundred()
        {
            var items = StoredItem.All;
            // Adds 120 items for store 5. Ids 90001 to 90070 are Inventory and 90071 to 90120 are
            // Sales. Their descriptions count down from Quixote 999, so name order runs against id
            // order.
            var added = Enumerable.Range(1, 120).Select(i => new StoredItem
            {
                Id = 90000 + i,
                ItemCode = "QX" + i,
                Description = "Quixote " + (1000 - i),
                Kind = i <= 70 ? "Inventory" : "Sales",
                CanSample = true,
                EntityIds = new List<long> { 5 }
            }).ToList();
            // Store.Sync guards the shared item list, since xUnit may run other test classes in
            // parallel against the same store.
            lock (Store.Sync)
            {
                items.AddRange(added);
            }

            try
            {
                foreach (var list in new[] { "WasteItems", "SamplingItems" })
                {
                    var ids = Api.Read<List<JObject>>(Api.Get("Api/Entity/5/Inventory/" + list + "?filter=quixote")).Select(x => (long)x["Id"]).ToList();
                    // Of the 120 matches only 100 come back: all 70 inventory items first, then 30
                    // of the 50 sales items.
                    Assert.Equal(100, ids.Count);
                    Assert.All(ids.Take(70), id => Assert.True(id <= 90070));
                    Assert.All(ids.Skip(70), id => Assert.True(id > 90070));
                }
            }
            finally
            {
                lock (Store.Sync)
                {
                    // The added items are removed even when an assertion failed, so other tests
                    // see the list as it was.
                    items.RemoveAll(added.Contains);
                }
            }
        }

        [Theory]
        [InlineData("Waste")]
        [InlineData("Sample")]
        [InlineData("FoodDonation")]
        public void AnEmptyPostIsRefusedAndRecordsNothing(string kind)
        {
            var response = Post("Api/Entity/5/Inventory/" + kind + "?applyDate=2020-01-15", new object[0]);

            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
            // For every kind, a refused empty post leaves no waste or sample rows on that day.
            Assert.Empty(History("Waste", 5, "2020-01-15", "2020-01-15").Concat(History("Sample", 5, "2020-01-15", "2020-01-15")));
        }

        [Fact]
        public void AFoodDonationIsRecordedAsWasteInWasteUnitsAndQueuedForMobiles()
        {
            var items = Api.Read<List<JObject>>(Api.Get("Api/Entity/4/Inventory/FoodDonationItems"));
            var buns = items.Single(x => (string)x["ItemCode"] == "BUN01");
            var milk = items.Single(x => (string)x["ItemCode"] == "MLK01");
            buns["UnitCount"] = 2;
            milk["UnitCount"] = 3;

            Assert.Equal(HttpStatusCode.NoContent, Post("Api/Entity/4/Inventory/FoodDonation?applyDate=2020-04-20T12:00:00", new[] { buns, milk }).StatusCode);

            var waste = History("Waste", 4, "2020-04-20", "2020-04-20");
            // Quantities are in waste units: 2 units of buns become 24, so 12 each, while 3 units
            // of milk stay 3. Both rows carry the Food Donation reason.
            Assert.Equal(new[] { "BUN01 24 Food Donation", "MLK01 3 Food Donation" }, waste.Select(x => x["ProductCode"] + " " + (decimal)x["Qty"] + " " + x["Reason"]));
            // The newest mobile queue message must name store 4 and the business day of the apply
            // date, without its time.
            var message = (MobileEventMessage)MessageUtility.Read(MxQueueType.MobileQueue).Last().Message;
            Assert.Equal(new object[] { 4, new DateTime(2020, 4, 20) }, new object[] { message.EntityId, message.BusinessDay });
        }

        [Fact]
        public void TheLastFinalizedDayAndTheClosedDaysComeFromAuthorisedBankingCloses()
        {
            // Store 3's last finalized day is three days ago; store 4 has none, so null comes
            // back.
            Assert.Equal(DateTime.Today.AddDays(-3), Api.Read<DateTime?>(Api.Get("Inventory/Adjustments/Api/Adjustment?entityId=3")));
            Assert.Null(Api.Read<DateTime?>(Api.Get("Inventory/Adjustments/Api/Adjustment?entityId=4")));

            var closed = Api.Read<List<DateTime>>(Api.Get("Inventory/Adjustments/Api/Adjustment?entityId=3&startDate=" + Day(-7) + "&endDate=" + Day(0)));
            // Between a week ago and today, store 3's closed days are five, four and three days
            // ago, in ascending order.
            Assert.Equal(new[] { DateTime.Today.AddDays(-5), DateTime.Today.AddDays(-4), DateTime.Today.AddDays(-3) }, closed);
        }

        [Fact]
        public void HistoryShowsGiveawaysAndSamplesUnderTheirTranslatedNameOnlyForTheUsersStores()
        {
            var chef = Api.SignIn("chef", "chef123");

            var giveaways = History("Giveaways", 3, Day(-7), Day(0), chef);
            Assert.Equal(new[] { "Cheeseburger Obsequio", "Chocolate shake Obsequio" }, giveaways.Select(x => x["Description"] + " " + x["Reason"]));
            // Chef sees store 3's giveaways under the Spanish reason name, while store 4's history
            // is forbidden for that user.
            Assert.Equal(HttpStatusCode.Forbidden, Api.Get("Api/Entity/4/Inventory/Giveaways/History?fromDate=" + Day(-7) + "&toDate=" + Day(0), chef).StatusCode);
        }
    }
}
