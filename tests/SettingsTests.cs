/*
 * Tests the settings calls under two route prefixes, Api0 and Api1. These cover auto-notification
 * overrides and language, list options and their translations, event colours, delivery schedules,
 * scheduled orders, order settings and the vendor settings template. Post falls back to a fresh
 * parameterless sign-in when no token is given, and List reads a JSON array. Refusals are checked
 * for users without access, several inside Api.With with a task name, and are often followed by a
 * read showing the data unchanged. Records created here persist, so lookups find them by a unique
 * name or vendor id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using Brinofen.Services.Shared.Auditing;
using Brinofen.Stubs;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Brinofen.Web.UI.Tests
{
    public class SettingsTests
    {
        private const string Api0 = "Administration/Settings/Api/";
        private const string Api1 = "Api/Administration/Settings/";

        /// <summary>
        /// A null token means a new parameterless SignIn on each call.
        /// </summary>
        private static HttpResponseMessage Post(string url, object body, string token = null) => Api.Send(HttpMethod.Post, url, token ?? Api.SignIn(), body);

        private static List<JObject> List(string url, string token = null) => Api.Read<List<JObject>>(Api.Get(url, token));

        [Fact]
        public void AutoNotificationOverrideAndLanguageAreSavedForTheStore()
        {
            // The override save answers the literal text true rather than NoContent.
            Assert.Equal("true", Post(Api1 + "AutoNotificationEntityOverride", new { Id = 2, EntityId = 5, Active = false }).Content.ReadAsStringAsync().Result);
            Assert.False((bool)List(Api1 + "AutoNotifications?entityId=5").Single(x => (long)x["Id"] == 2)["Active"]);

            Assert.Equal(HttpStatusCode.NoContent, Post(Api1 + "PostAutoNotificationEntityLanguage?entityID=5&languageID=2", null).StatusCode);
            // The language is read back as the raw text of its id.
            Assert.Equal("2", Api.Get(Api1 + "GetAutoNotificationEntityLanguage?entityID=5").Content.ReadAsStringAsync().Result);
            Assert.Equal(HttpStatusCode.Forbidden, Api.Get(Api1 + "AutoNotifications?entityId=4", Api.SignIn("manager", "manager123")).StatusCode);
        }

        [Fact]
        public void SavedListOptionAndItsTranslationAreReadInTheUsersCulture()
        {
            // The N format drops hyphens, and the Guid keeps the description unique across runs.
            var name = "Spilled " + Guid.NewGuid().ToString("N");
            Assert.Equal("true", Post(Api1 + "ConfigurableListOption", new { Id = 0, Description = name, ListType = "WasteReasons", IsActive = true }).Content.ReadAsStringAsync().Result);
            // The save answers only true, so the new id is found by description.
            var id = (int)List(Api1 + "AllConfigurableListOptions").Single(x => (string)x["Description"] == name)["Id"];

            Assert.Equal("true", Post(Api1 + "TranslateListOptions", new[] { new { Id = id, Language = "es-ES", Value = "Derramado" } }).Content.ReadAsStringAsync().Result);
            var manager = Api.SignIn("manager", "manager123");
            // The manager reads the stored translation, while the default user reads the original
            // description.
            Assert.Equal("Derramado", (string)List(Api1 + "ConfigurableListOptions", manager).Single(x => (int)x["Id"] == id)["Value"]);
            Assert.Equal(name, (string)List(Api1 + "ConfigurableListOptions").Single(x => (int)x["Id"] == id)["Value"]);
            Assert.Contains(List(Api1 + "ActiveLanguages"), x => (string)x["Title"] == "Español");
            // The manager may read translations but not save them.
            Assert.Equal(HttpStatusCode.Forbidden, Post(Api1 + "TranslateListOptions", new[] { new { Id = id, Language = "es-ES", Value = "X" } }, manager).StatusCode);
        }

        [Fact]
        public void EventColoursAreSavedWithTheManageEventsTaskAndReadByAnyone()
        {
            var colours = new { ManualEventColor = "#010203", AutoEventColor = "#040506", SalesItemEventColor = "#070809" };
            Assert.Equal(HttpStatusCode.NoContent, Post(Api0 + "ManageEventsSettings", colours).StatusCode);
            var manager = Api.SignIn("manager", "manager123");
            // DeepEquals also requires the response to hold no properties beyond the three
            // colours.
            Assert.True(JToken.DeepEquals(JObject.FromObject(colours), Api.Read<JObject>(Api.Get(Api0 + "ManageEventsSettings", manager))));

            Assert.Equal(HttpStatusCode.Forbidden, Post(Api0 + "ManageEventsSettings", colours, manager).StatusCode);
        }

        [Fact]
        public void DeliveryScheduleIsSavedListedAndDeleted()
        {
            // An Id of 0 makes this a new schedule.
            var schedule = new { Id = 0, EntityId = 5, VendorId = 7, OrderDay = 4, DeliveryDue = new DateTime(2031, 3, 6), CoverUntil = new DateTime(2031, 3, 10) };
            Assert.Equal(HttpStatusCode.NoContent, Post(Api0 + "OrderDeliverySchedule", schedule).StatusCode);
            // Single assumes store 5 has no other schedule for vendor 7.
            var saved = List(Api0 + "OrderDeliverySchedule?entityId=5").Single(x => (long)x["VendorId"] == 7);
            Assert.Equal(new DateTime(2031, 3, 10), (DateTime)saved["CoverUntil"]);

            Assert.Equal(HttpStatusCode.NoContent, Api.Send(HttpMethod.Delete, Api0 + "OrderDeliverySchedule?orderDeliveryScheduleId=" + saved["Id"], Api.SignIn()).StatusCode);
            Assert.DoesNotContain(List(Api0 + "OrderDeliverySchedule?entityId=5"), x => (long)x["VendorId"] == 7);
        }

        [Fact]
        public void DeliveryScheduleRefusesZeroIdAndAStoreTheUserMayNotUse()
        {
            // An id of 0 answers BadRequest.
            Assert.Equal(HttpStatusCode.BadRequest, Api.Send(HttpMethod.Delete, Api0 + "OrderDeliverySchedule?orderDeliveryScheduleId=0", Api.SignIn()).StatusCode);
            Api.With("clerk", "Administration_Settings_OrderingDeliverySchedule_CanAccess", token =>
            {
                // The refused read answers with a message naming the store.
                Assert.Contains("Entity 3 is not valid", Api.Get(Api0 + "OrderDeliverySchedule?entityId=3", token).Content.ReadAsStringAsync().Result);
                var schedule = new { Id = 0, EntityId = 3, VendorId = 2, OrderDay = 2, DeliveryDue = new DateTime(2031, 3, 6), CoverUntil = new DateTime(2031, 3, 10) };
                Assert.Equal(HttpStatusCode.Forbidden, Post(Api0 + "OrderDeliverySchedule", schedule, token).StatusCode);
                // Existing schedule 1, sent under store 4, is refused too.
                Assert.Equal(HttpStatusCode.Forbidden, Post(Api0 + "OrderDeliverySchedule", new { Id = 1, EntityId = 4, VendorId = 2, OrderDay = 2 }, token).StatusCode);
                Assert.Equal(HttpStatusCode.Forbidden, Api.Send(HttpMethod.Delete, Api0 + "OrderDeliverySchedule?orderDeliveryScheduleId=1", token).StatusCode);
            });
            // Afterwards, schedule 1 is still listed once for store 3, so the refused delete
            // removed nothing.
            Assert.Single(List(Api0 + "OrderDeliverySchedule?entityId=3"), x => (long)x["Id"] == 1);
        }

        [Fact]
        public void ScheduledOrderIsAddedListedAndDeleted()
        {
            // An ActionItemId of 0 makes this a new scheduled order.
            var order = new { ActionItemId = 0, VendorId = 8, ActionItemDate = new DateTime(2031, 4, 1), DeliveryDate = new DateTime(2031, 4, 3) };
            Assert.Equal(HttpStatusCode.NoContent, Post(Api0 + "OrderSchedule?entityId=5", order).StatusCode);
            // VendorId is read as int here, and Single assumes no other order for vendor 8 in
            // store 5.
            var saved = List(Api0 + "OrderSchedule?entityId=5").Single(x => (int)x["VendorId"] == 8);
            Assert.Equal(new DateTime(2031, 4, 3), (DateTime)saved["DeliveryDate"]);

            // The delete uses the ActionItemId from the listed row, since the save answers no id.
            Assert.Equal(HttpStatusCode.NoContent, Api.Send(HttpMethod.Delete, Api0 + "OrderSchedule?actionItemId=" + saved["ActionItemId"], Api.SignIn()).StatusCode);
            Assert.DoesNotContain(List(Api0 + "OrderSchedule?entityId=5"), x => (int)x["VendorId"] == 8);
        }

        [Fact]
        public void ScheduledOrderOfAStoreTheUserMayNotUseIsRefused()
        {
            Api.With("clerk", "Administration_Settings_SetupScheduledOrdering_CanAccess", token =>
            {
                Assert.Equal(HttpStatusCode.Forbidden, Api.Send(HttpMethod.Delete, Api0 + "OrderSchedule?actionItemId=1", token).StatusCode);
                Assert.Equal(HttpStatusCode.Forbidden, Post(Api0 + "OrderSchedule?entityId=4", new { ActionItemId = 1, VendorId = 2, ActionItemDate = new DateTime(2031, 4, 1) }, token).StatusCode);
            });
            // Scheduled order 1 of store 3 survives the refused delete.
            Assert.Single(List(Api0 + "OrderSchedule?entityId=3"), x => (long)x["ActionItemId"] == 1);
        }

        [Fact]
        public void OrderSettingsWriteAndAuditOnlyAChangedValue()
        {
            // Counts only store 5's audit entries in the order settings area.
            int Audits() => Store.Table<AuditEntry>("auditEntries").Count(x => x.User.CurrentEntityId == 5 && x.Area == "Mobile Settings / Order Settings");
            var stored = Api.Read<JObject>(Api.Get(Api0 + "OrderSettings?entityId=5"));
            // ZeroSuggestedQty is flipped from its stored value so the first post is a real
            // change.
            var changed = new { EntityId = 5, ZeroSuggestedQty = !(bool)stored["ZeroSuggestedQty"], BuildToColumn = 2 };
            var before = Audits();

            Assert.Equal(HttpStatusCode.NoContent, Post(Api0 + "OrderSettings", changed).StatusCode);
            // The read returns exactly the three posted fields.
            Assert.True(JToken.DeepEquals(JObject.FromObject(changed), Api.Read<JObject>(Api.Get(Api0 + "OrderSettings?entityId=5"))));
            Assert.Equal(before + 1, Audits());

            // Posting the same values again adds no audit entry; its status is not checked.
            Post(Api0 + "OrderSettings", changed);
            Assert.Equal(before + 1, Audits());
        }

        [Fact]
        public void OrderSettingsNeedBothTasks()
        {
            // The first two With calls each name one task and expect Forbidden; only the nested
            // pair, naming both tasks, expects OK.
            Api.With("clerk", "Administration_Settings_CanZeroSuggestedQuantity",
                token => Assert.Equal(HttpStatusCode.Forbidden, Post(Api0 + "OrderSettings", new { EntityId = 4, ZeroSuggestedQty = true }, token).StatusCode));
            Api.With("manager", "Administration_Settings_CanEditBuildTo",
                token => Assert.Equal(HttpStatusCode.Forbidden, Api.Get(Api0 + "OrderSettings?entityId=3", token).StatusCode));
            Api.With("manager", "Administration_Settings_CanZeroSuggestedQuantity", _ => Api.With("manager", "Administration_Settings_CanEditBuildTo",
                token => Assert.Equal(HttpStatusCode.OK, Api.Get(Api0 + "OrderSettings?entityId=3", token).StatusCode)));
        }

        [Fact]
        public void SavedDefaultVendorTemplateIsReadBack()
        {
            var template = Api.Read<JObject>(Api.Get(Api0 + "VendorSettingsTemplate"));
            // LeadTime is read as short and raised by one so the save differs from what is stored.
            template["LeadTime"] = (short)template["LeadTime"] + 1;
            template["OrderItemCode"] = "SKU";

            Assert.Equal(HttpStatusCode.NoContent, Post(Api0 + "VendorSettingsTemplate", template).StatusCode);
            // The whole template must come back unchanged, not just the two edited fields.
            Assert.True(JToken.DeepEquals(template, Api.Read<JObject>(Api.Get(Api0 + "VendorSettingsTemplate"))));
        }
    }
}
