/*
 * Checks two things. Copying UPT and safety stock settings between stores makes the target store's
 * item settings match the source and writes an audit entry. A user refused a store gets Forbidden
 * and no audit entry is written.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Brinofen.Services.Shared.Auditing;
using Brinofen.Stubs;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Brinofen.Web.UI.Tests
{
    public class ItemSettingsTests
    {
        /// <summary>
        /// Flattens each item of a store into "ItemId:value,value" for the named fields, so two
        /// stores compare as string sequences and a mismatch shows which item differs.
        /// </summary>
        private static string[] Settings(long entityId, params string[] names) =>
            Api.Read<List<JObject>>(Api.Get($"Api/Entity/{entityId}/Administration/ItemMaintenance"))
                .Select(x => (long)x["ItemId"] + ":" + string.Join(",", names.Select(n => (string)x[n]))).ToArray();

        [Fact]
        public void UptAndSafetyStockSettingsAreCopiedToTheOtherStoresItemsAndAudited()
        {
            var token = Api.SignIn();
            var upt = new[] { "UPTQty", "UPTAutoCalc" };
            var safetyStock = new[] { "SafetyStockNumber", "SafetyStockUnit", "SafetyStockAutoCalc" };

            Assert.True(Api.Read<bool>(Api.Get("Api/ItemSettings/CopyUptSettings?forEntityId=5&fromEntityId=3", token)));
            // Store 5 must list exactly two items, so only store 3's first two are compared; the
            // ItemId prefix makes ids count as well as values.
            Assert.Equal(Settings(3, upt).Take(2), Settings(5, upt));
            var audit = Store.Table<AuditEntry>("auditEntries").Last();
            Assert.Equal("Copied UPT settings from source 'Store 101 (id:3)' to 'Store 201 (id:5)'.", audit.Description);
            Assert.Equal(new object[] { 1L, 5L, "Store 201" }, new object[] { audit.User.EntityId, audit.User.CurrentEntityId, audit.User.CurrentEntityName });

            Assert.True(Api.Read<bool>(Api.Get("Api/ItemSettings/CopySafetyStockSettings?forEntityId=5&fromEntityId=4", token)));
            Assert.Equal(Settings(4, safetyStock), Settings(5, safetyStock));
            Assert.Equal("Mobile Admin / Copy Items Safety Stock Settings", Store.Table<AuditEntry>("auditEntries").Last().Area);
        }

        [Fact]
        public void CopyingWithAStoreTheUserMayNotUseIsForbiddenAndNotAudited()
        {
            // Counts audit entries first, so the test can show that the forbidden copies add none.
            var audits = Store.Table<AuditEntry>("auditEntries").Count;
            var token = Api.SignIn("itemadmin", "itemadmin123");

            Assert.Equal(HttpStatusCode.Forbidden, Api.Get("Api/ItemSettings/CopyUptSettings?forEntityId=3&fromEntityId=4", token).StatusCode);
            Assert.Equal(HttpStatusCode.Forbidden, Api.Get("Api/ItemSettings/CopySafetyStockSettings?forEntityId=4&fromEntityId=3", token).StatusCode);
            Assert.Equal(audits, Store.Table<AuditEntry>("auditEntries").Count);
        }
    }
}
