/*
 * Tests a store's notifications feed: which areas appear, their order and language, their titles,
 * a click-for-more item, and creating and deleting a notification. Areas signs in afresh on each
 * call and checks for OK before reading. One test switches off every area setting in the shared
 * Store table and turns them back on in finally, so other tests are not left with no areas.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Stubs;
using Microsoft.AspNet.SignalR;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Brinofen.Web.UI.Tests
{
    public class NotificationTests
    {
        private static List<JObject> Areas(string user, string password, long entityId)
        {
            var response = Api.Get("Api/entity/" + entityId + "/Notifications", Api.SignIn(user, password));
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return Api.Read<List<JObject>>(response);
        }

        private static string[] Titles(JObject area) => area["Notifications"].Select(x => (string)x["Title"]).ToArray();

        [Fact]
        public void AreasComeInSortOrderWithStoredTranslationsAndEnglishWhereNoneIsStored()
        {
            var areas = Areas("manager", "manager123", 3);

            // The first area name is English and the second is Spanish, with its titles in Spanish
            // too.
            Assert.Equal(new[] { "ASN Discrepancy", "Controles de entrega pendientes" }, areas.Select(x => (string)x["Name"]));
            Assert.Equal(new[] { "#11 - Dairy Direct", "#10 - Fresh Farms" }, Titles(areas[0]).Take(2));
            Assert.DoesNotContain("#12 - Bakery Bros", Titles(areas[0]));
            // Four titles: three orders in descending number, then a click-for-more entry.
            Assert.Equal(
                new[] { "Pedido #101-0004 de Bakery Bros", "Pedido #101-0003 de Fresh Farms", "Pedido #101-0002 de Dairy Direct", "Haga clic para ver más..." },
                Titles(areas[1]));
        }

        [Fact]
        public void WithTheConfigurationOffAndFewOrdersThereIsNoAsnAreaAndNoClickForMore()
        {
            var areas = Areas("clerk", "clerk123", 4);

            Assert.Equal("Order Delivery Checks Required", (string)areas.Single()["Name"]);
            // Here there are only two orders and no click-for-more entry.
            Assert.Equal(new[] { "Order #102-0021 from Dairy Direct", "Order #102-0020 from Fresh Farms" }, Titles(areas.Single()));
        }

        [Fact]
        public void NoActiveAreaSettingGivesNoAreas()
        {
            var settings = Store.Table<NotificationAreaSettingResponse>("notificationAreaSettings");
            settings.ForEach(x => x.Active = false);
            try
            {
                Assert.Empty(Areas("manager", "manager123", 3));
            }
            finally
            {
                // Sets every setting active, whatever its value was before the test.
                settings.ForEach(x => x.Active = true);
            }
        }

        [Fact]
        public void CreatedNotificationIsShownAndRefreshesTheStoreThenDeleted()
        {
            var token = Api.SignIn("manager", "manager123");
            // Parameters is a JSON string whose OrderId, 5, shows up in the title looked for
            // below.
            var notification = new { EntityId = 3, Type = 1, Parameters = "{\"OrderId\": 5}" };

            Assert.Equal(HttpStatusCode.NoContent, Api.Send(HttpMethod.Post, "Api/entity/3/Notification", token, notification).StatusCode);
            var created = Areas("manager", "manager123", 3)[0]["Notifications"].Single(x => (string)x["Title"] == "#5 - Dairy Direct");
            // The GlobalHost message list must hold a refreshNotifications call to group "3", the
            // store id as text.
            Assert.Contains(GlobalHost.SentMessages, x => x.Group == "3" && x.Method == "refreshNotifications");

            Assert.Equal(HttpStatusCode.NoContent, Api.Send(HttpMethod.Delete, "Api/entity/3/Notification/" + created["Id"], token).StatusCode);
            Assert.DoesNotContain("#5 - Dairy Direct", Titles(Areas("manager", "manager123", 3)[0]));
            // Deleting the same id again answers NotFound.
            Assert.Equal(HttpStatusCode.NotFound, Api.Send(HttpMethod.Delete, "Api/entity/3/Notification/" + created["Id"], token).StatusCode);
        }
    }
}
