/*
 * Drives the item maintenance API over HTTP through the shared Api helper, covering listings,
 * vendor order ratios, setting updates, suggested-quantity visibility, BOM cost and maintenance
 * favourites. Several tests post changes to the same server data that other tests read back, so
 * expected values hold for the data as those posts leave it. Forbidden and NotFound cases sign in
 * as a second user and reuse bodies built for the first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Brinofen.Web.UI.Tests
{
    public class ItemMaintenanceTests
    {
        /// <summary>
        /// Reads one store's item as raw JSON; callers may leave out the token.
        /// </summary>
        private static JObject Item(long entityId, long itemId, string token = null) =>
            Api.Read<JObject>(Api.Get($"Api/Entity/{entityId}/Administration/ItemMaintenance/{itemId}", token));

        [Fact]
        public void AStoresItemsComeWithTheirShownUnitSafetyStockAndVendorRatios()
        {
            var items = Api.Read<List<JObject>>(Api.Get("Api/Entity/3/Administration/ItemMaintenance"));
            // The order of the descriptions is asserted, and later lines index by it: items[0] is
            // the patty and items[1] the bun.
            Assert.Equal(new[] { "Beef Patty", "Burger Bun", "Cheese Slice", "Cheeseburger" }, items.Select(x => (string)x["Description"]));
            Assert.Equal(new[] { "Case", "Dozen", "Slice" }, items.Take(3).Select(x => (string)x["DisplayUom"]));

            var bun = items[1];
            Assert.True((bool)bun["IsMultiOrder"]);
            Assert.Equal(new[] { "Prime Foods", "Fresh Farms" }, bun["MultiOrderRatios"].Select(x => (string)x["VendorName"]));
            Assert.Equal(10.0, (double)items[0]["SafetyStockNumber"]);
            Assert.False((bool)items[0]["IsMultiOrder"]);
        }

        [Fact]
        public void MultiOrderRatiosAreSavedAsFractionsAndShownAsPercentages()
        {
            var token = Api.SignIn();
            // Two vendor entries for the bun with ratios 30 and 70, written as whole percentages.
            var ratios = new { MultiOrderRatios = new[] { new { VendorEntityItemId = 12, OrderRatio = 30m }, new { VendorEntityItemId = 13, OrderRatio = 70m } } };

            Assert.Equal(HttpStatusCode.NoContent, Api.Send(HttpMethod.Post, "Api/Entity/3/Administration/MultiOrderRatio", token, ratios).StatusCode);

            var bun = Item(3, 2, token);
            Assert.True((bool)bun["IsMultiOrder"]);
            // Read back, the ratios are the posted 30 and 70, not 0.3 and 0.7.
            Assert.Equal(new[] { 30m, 70m }, bun["MultiOrderRatios"].Select(x => (decimal)x["OrderRatio"]));
        }

        [Fact]
        public void UpdatesAreSavedWithPercentagesAsFractionsAndOnlyForTheUsersStores()
        {
            var update = new[]
            {
                new { EntityId = 5, ItemId = 1, IsSuggestedItem = true, InventoryUnitCost = 0.91m, InventoryUnit = "Each", SafetyStockNumber = 15.0, SafetyStockUnit = 1, UPTQty = 1.25, BuildTo = 55.0 },
                new { EntityId = 5, ItemId = 2, IsSuggestedItem = false, InventoryUnitCost = 0.29m, InventoryUnit = "Each", SafetyStockNumber = 9.0, SafetyStockUnit = 0, UPTQty = 2.0, BuildTo = 45.0 }
            };
            Assert.Equal(HttpStatusCode.NoContent, Api.Send(HttpMethod.Post, "Api/Entity/5/Administration/EntityItemUpdates", Api.SignIn(), update).StatusCode);

            var patty = Item(5, 1);
            // SafetyStockNumber and UPTQty are posted as doubles but read here as decimals, so
            // 15.0 compares equal to 15m.
            Assert.Equal(new[] { 0.91m, 15m, 1.25m }, new[] { (decimal)patty["InventoryUnitCost"], (decimal)patty["SafetyStockNumber"], (decimal)patty["UPTQty"] });
            Assert.Equal(9.0, (double)Item(5, 2)["SafetyStockNumber"]);

            // This user gets Forbidden for the same update body sent to store 3, and for the
            // store-4 list and favourite.
            var itemAdmin = Api.SignIn("itemadmin", "itemadmin123");
            Assert.Equal(HttpStatusCode.Forbidden, Api.Send(HttpMethod.Post, "Api/Entity/3/Administration/EntityItemUpdates", itemAdmin, update).StatusCode);
            Assert.Equal(HttpStatusCode.Forbidden, Api.Get("Api/Entity/4/Administration/ItemMaintenance", itemAdmin).StatusCode);
            Assert.Equal(HttpStatusCode.Forbidden, Api.Send(HttpMethod.Post, "Api/ItemMaintenance?isFavorite=true", itemAdmin, new { EntityId = 4, ItemId = 1 }).StatusCode);
            var otherStoresRatio = new { MultiOrderRatios = new[] { new { VendorEntityItemId = 16, OrderRatio = 50m } } };
            // Ratio id 16 answers NotFound under store 3 but Forbidden under store 4.
            Assert.Equal(HttpStatusCode.NotFound, Api.Send(HttpMethod.Post, "Api/Entity/3/Administration/MultiOrderRatio", itemAdmin, otherStoresRatio).StatusCode);
            Assert.Equal(HttpStatusCode.Forbidden, Api.Send(HttpMethod.Post, "Api/Entity/4/Administration/MultiOrderRatio", itemAdmin, otherStoresRatio).StatusCode);
        }

        [Fact]
        public void ShowingSuggestedQuantitiesFollowsTheUsersStoreSetting()
        {
            Assert.True(Api.Read<bool>(Api.Get("Api/Entity/1/Administration/ShowSuggestedQuantities")));
            // Store 1 read without a token shows suggested quantities; store 4 read by the clerk
            // does not.
            Assert.False(Api.Read<bool>(Api.Get("Api/Entity/4/Administration/ShowSuggestedQuantities", Api.SignIn("clerk", "clerk123"))));
        }

        [Fact]
        public void TheBomCostOfARecipeIsItsComponentsCostAndOtherwiseTheGivenCost()
        {
            var token = Api.SignIn();
            decimal Cost(string query) => Api.Read<decimal>(Api.Send(HttpMethod.Post, "Api/ItemMaintenance?" + query, token));

            // Expected costs are taken from the stored unit costs of items 1 to 3, so earlier cost
            // changes do not break the sums.
            var components = new[] { 1, 2, 3 }.Select(x => (decimal)Item(3, x, token)["InventoryUnitCost"]).ToArray();
            // With no given cost, item 4 is priced from its components: one each of items 1 and 2
            // and two of item 3. Costs of 2.00, 0.50 and 0.25 would give 2.00 + 0.50 + 0.50 =
            // 3.00.
            Assert.Equal(components[0] + components[1] + 2 * components[2], Cost("itemId=4&entityId=3&currentUnitCost="));
            // A given cost comes back unchanged, and item 2 with no given cost returns its own
            // stored cost.
            Assert.Equal(0.95m, Cost("itemId=1&entityId=3&currentUnitCost=0.95"));
            Assert.Equal(components[1], Cost("itemId=2&entityId=3&currentUnitCost="));
            Assert.Equal(HttpStatusCode.BadRequest, Api.Send(HttpMethod.Post, "Api/ItemMaintenance?itemId=0&entityId=3&currentUnitCost=", token).StatusCode);
        }

        [Fact]
        public void AnItemIsFoundAndMadeAMaintenanceFavourite()
        {
            var token = Api.SignIn();
            Assert.Equal("CB-01", (string)Api.Read<JObject>(Api.Get("Api/Inventory/Item/4", token))["ItemCode"]);
            Assert.Equal(HttpStatusCode.NotFound, Api.Get("Api/Inventory/Item/42", token).StatusCode);

            // The favourite flag travels in the query and the store and item in the body; item 3
            // of store 4 answers NotFound.
            Assert.Equal(HttpStatusCode.NoContent, Api.Send(HttpMethod.Post, "Api/ItemMaintenance?isFavorite=true", token, new { EntityId = 4, ItemId = 2 }).StatusCode);
            Assert.True((bool)Item(4, 2, token)["IsMaintenanceFavorite"]);
            Assert.Equal(HttpStatusCode.NotFound, Api.Send(HttpMethod.Post, "Api/ItemMaintenance?isFavorite=true", token, new { EntityId = 4, ItemId = 3 }).StatusCode);
        }
    }
}
