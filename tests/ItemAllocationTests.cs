/*
 * Tests the item allocation admin endpoints against the shared in-memory store. Allocate writes
 * allocation rows for chosen stores directly, and the tests then list, count, stop, update and
 * delete them over HTTP. Each test checks the audit entry its action wrote. Rows added here are
 * never removed, so each test uses its own vendor item code and allocation ids, and Allocations
 * filters the listing by code. LastAudit reads the newest audit entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared.Auditing;
using Brinofen.Services.Shared.Auditing.Enums;
using Brinofen.Stubs;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Brinofen.Web.UI.Tests
{
    public class ItemAllocationTests
    {
        /// <summary>
        /// Allocations run from a week ago to three weeks ahead; the count query and the 30-day
        /// update test both depend on these bounds.
        /// </summary>
        private static readonly DateTime Start = DateTime.Today.AddDays(-7), End = DateTime.Today.AddDays(21);

        /// <summary>Stores an allocation of its own vendor item code for each store, with one period around today.</summary>
        private static void Allocate(string code, long firstId, params long[] entityIds)
        {
            // Row ids are firstId plus the store's index, used for both the allocation and the
            // detail, so Allocate("T-AL1", 1001, 3, 4, 5) makes rows 1001, 1002 and 1003. An
            // allocation of 40 with 30 left means 10 are already used.
            lock (Store.Sync)
            {
                Store.Table<AllocationAdminResponse>("allocations").AddRange(entityIds.Select((entityId, i) => new AllocationAdminResponse
                {
                    AllocationId = firstId + i, AllocationDetailId = firstId + i, EntityId = entityId, VendorItemCode = code,
                    AllocationQuantity = 40, RemainingAllocationQuantity = 30, Frequency = 2,
                    PeriodStartDate = DateTime.Today.AddDays(-2), PeriodEndDate = DateTime.Today.AddDays(4), AllocationStartDate = Start, AllocationEndDate = End
                }));
            }
        }

        /// <summary>
        /// Lists a store's allocations for one business day and keeps only the rows with the given
        /// vendor item code.
        /// </summary>
        private static List<JObject> Allocations(long entityId, DateTime day, string code) =>
            Api.Read<List<JObject>>(Api.Get($"Api/Entity/{entityId}/Administration/ItemAllocation?bussinessDay={day:yyyy-MM-dd}"))
                .Where(x => (string)x["VendorItemCode"] == code).ToList();

        private static AuditEntry LastAudit() => Store.Table<AuditEntry>("auditEntries").Last();

        [Fact]
        public void AStoresAllocationsAndThoseOfTheStoresBelowItAreListedWithTheirMatches()
        {
            Allocate("T-AL1", 1001, 3, 4, 5);

            var region = Allocations(2, DateTime.Today, "T-AL1");
            // Listing store 2 returns the rows of stores 101 and 102 below it, and each row counts
            // all three stores sharing the same allocation.
            Assert.Equal(new[] { "101", "102" }, region.Select(x => (string)x["StoreNumber"]));
            Assert.All(region, x => Assert.Equal(3, (int)x["StoresWithIdenticalAllocationCount"]));
            // Five days ahead is past the period end at today plus 4, so nothing is listed.
            Assert.Empty(Allocations(3, DateTime.Today.AddDays(5), "T-AL1"));
            Assert.Equal(3, Api.Read<int>(Api.Get($"Api/Entity/3/Administration/ItemAllocationCount?vendorItemCode=T-AL1&allocationStartDate={Start:yyyy-MM-dd}&allocationEndDate={End:yyyy-MM-dd}")));
        }

        [Fact]
        public void StoppingAnAllocationEndsItsMatchesTodayAndIsAudited()
        {
            Allocate("T-AL2", 1011, 3, 4);
            var token = Api.SignIn();

            Assert.Equal(HttpStatusCode.NoContent, Api.Send(HttpMethod.Post, "Api/Entity/3/Administration/StopItemAllocation?allocationId=1011&vendorItemCode=T-AL2", token).StatusCode);

            // Stopping allocation 1011 ends both matching rows today, with admin as the last
            // editor, and from tomorrow none of them is listed.
            Assert.Equal(2, Allocations(2, DateTime.Today, "T-AL2").Count(x => (DateTime)x["AllocationEndDate"] == DateTime.Today && (string)x["LastEditedBy"] == "admin"));
            Assert.Empty(Allocations(2, DateTime.Today.AddDays(1), "T-AL2"));
            Assert.Equal(AuditEvent.Inventory_Allocation_Stopped_By_User, LastAudit().Event);
            // The description ends with a space, and the comparison keeps it.
            Assert.Equal("Allocation for Item Code T-AL2 Stopped By admin ", LastAudit().Description);
        }

        [Fact]
        public void AnUpdatedQuantityKeepsWhatWasUsedAndIsAudited()
        {
            Allocate("T-AL3", 1021, 4);
            var token = Api.SignIn();

            Assert.Equal(HttpStatusCode.NoContent, Api.Send(HttpMethod.Post, $"Api/Administration/PostUpdateAllocation?allocationId=1021&quantity=55&date={DateTime.Today:yyyy-MM-dd}&vendorItemCode=T-AL3", token).StatusCode);

            var allocation = Allocations(4, DateTime.Today, "T-AL3").Single();
            // A new quantity of 55 keeps the 10 already used (40 - 30), so 45 remain.
            Assert.Equal(new[] { 55, 45 }, new[] { (int)allocation["AllocationQuantity"], (int)allocation["RemainingAllocationQuantity"] });
            Assert.Equal(AuditEvent.Inventory_Allocation_Modified_By_User, LastAudit().Event);
            // A date 30 days out lies after the allocation end at 21 days, so no allocation is
            // found.
            Assert.Equal(HttpStatusCode.NotFound, Api.Send(HttpMethod.Post, $"Api/Administration/PostUpdateAllocation?allocationId=1021&quantity=5&date={DateTime.Today.AddDays(30):yyyy-MM-dd}&vendorItemCode=T-AL3", token).StatusCode);
        }

        [Fact]
        public void ADeletedStoreAllocationIsGoneAndAudited()
        {
            Allocate("T-AL4", 1031, 5);
            var token = Api.SignIn();
            var url = "Api/Administration/DeleteStoreItemAllocation?allocationDetailId=1031&storeNumber=201&vendorItemCode=T-AL4";

            Assert.Equal(HttpStatusCode.NoContent, Api.Send(HttpMethod.Delete, url, token).StatusCode);

            Assert.Empty(Allocations(5, DateTime.Today, "T-AL4"));
            Assert.Equal("Allocations for Item Code T-AL4 for Store 201, Deleted By admin ", LastAudit().Description);
            // Deleting again finds nothing and gives 404.
            Assert.Equal(HttpStatusCode.NotFound, Api.Send(HttpMethod.Delete, url, token).StatusCode);
        }

        [Fact]
        public void AnotherStoreIsForbiddenAndMissingValuesAreRefused()
        {
            var token = Api.SignIn("itemadmin", "itemadmin123");
            // itemadmin is refused store 4 outright, while store 3 requests reach validation,
            // where allocation id 0 and an empty store number are bad requests.
            Assert.Equal(HttpStatusCode.Forbidden, Api.Get($"Api/Entity/4/Administration/ItemAllocation?bussinessDay={DateTime.Today:yyyy-MM-dd}", token).StatusCode);
            Assert.Equal(HttpStatusCode.BadRequest, Api.Send(HttpMethod.Post, "Api/Entity/3/Administration/StopItemAllocation?allocationId=0&vendorItemCode=T-AL5", token).StatusCode);
            Assert.Equal(HttpStatusCode.BadRequest, Api.Send(HttpMethod.Delete, "Api/Administration/DeleteStoreItemAllocation?allocationDetailId=1&storeNumber=&vendorItemCode=T-AL5", token).StatusCode);

            // Allocation 2 (detail 3) is Store 102's.
            Assert.Equal(HttpStatusCode.Forbidden, Api.Send(HttpMethod.Post, $"Api/Administration/PostUpdateAllocation?allocationId=2&quantity=5&date={DateTime.Today:yyyy-MM-dd}&vendorItemCode=PF-100", token).StatusCode);
            // Stopping the allocation through store 3 is still forbidden, because the allocation
            // belongs to another store.
            Assert.Equal(HttpStatusCode.Forbidden, Api.Send(HttpMethod.Post, "Api/Entity/3/Administration/StopItemAllocation?allocationId=2&vendorItemCode=PF-100", token).StatusCode);
            Assert.Equal(HttpStatusCode.Forbidden, Api.Send(HttpMethod.Delete, "Api/Administration/DeleteStoreItemAllocation?allocationDetailId=3&storeNumber=102&vendorItemCode=PF-100", token).StatusCode);
        }
    }
}
