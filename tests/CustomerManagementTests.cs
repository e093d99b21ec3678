/*
 * Tests the customer management API end to end. Customers are posted through Save, then listed,
 * read and updated. A sale is credited and written off, and a duplicate name or another store's
 * customer is refused. Each new name carries a fresh GUID, so reruns against the same stored data
 * don't collide with rows left by earlier runs.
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
    public class CustomerManagementTests
    {
        /// <summary>
        /// The customer routes share this prefix, and each action name is appended to it.
        /// </summary>
        private const string Customers = "Api/Financial/CustomerManagement/";

        /// <summary>
        /// Adding and updating both go through this one POST: a body with an Id updates that
        /// customer, and a body without one adds a new customer.
        /// </summary>
        private static HttpResponseMessage Save(string token, object customer) => Api.Send(HttpMethod.Post, Customers + "Customer", token, customer);

        [Fact]
        public void CustomersAreAddedListedReadAndUpdated()
        {
            var token = Api.SignIn();
            var name = "Moss " + Guid.NewGuid();
            Assert.Equal(HttpStatusCode.OK, Save(token, new { EntityId = 3, Active = true, AccountName = name, Detail = new { Notes = "new" } }).StatusCode);
            Assert.Equal(HttpStatusCode.OK, Save(token, new { EntityId = 3, Active = false, AccountName = "Oak " + name }).StatusCode);

            // Both lists are read for entity 3. The inactive "Oak" customer must be in the full
            // list and absent from the active one.
            var all = Api.Read<List<JObject>>(Api.Get(Customers + "Customers?entityId=3", token));
            var active = Api.Read<List<JObject>>(Api.Get(Customers + "ActiveCustomers?entityId=3", token));
            Assert.Contains(all, x => (string)x["AccountName"] == "Oak " + name);
            Assert.DoesNotContain(active, x => (string)x["AccountName"] == "Oak " + name);
            // Single also asserts that the name appears exactly once among the active customers.
            var id = (long)active.Single(x => (string)x["AccountName"] == name)["Id"];

            // Because the body carries the Id, this post updates the existing customer, and the
            // phone number is read back to confirm the change.
            Assert.Equal(HttpStatusCode.OK, Save(token, new { Id = id, EntityId = 3, Active = true, AccountName = name, Phone = "555-0999" }).StatusCode);
            var customer = Api.Read<JObject>(Api.Get(Customers + "Customer?entityId=3&id=" + id, token));
            Assert.Equal("555-0999", (string)customer["Phone"]);
        }

        [Fact]
        public void ACustomersSaleIsWrittenOffAndACreditPosted()
        {
            var token = Api.SignIn();
            // Customer 3 of entity 4 has exactly one sale, with 50 gross.
            var sale = Api.Read<List<JObject>>(Api.Get(Customers + "CustomerSales?entityId=4&customerId=3", token)).Single();
            Assert.Equal(50m, (decimal)sale["GrossSales"]);

            var credit = Api.Send(HttpMethod.Post, Customers + "CreditManagement", token, new { CustomerId = 3, AppliedAmount = 10, Comments = "Goodwill" });
            // The credit answers the new balance as a string: 50 - 10 gives "40".
            Assert.Equal("40", Api.Read<string>(credit));
            var events = Api.Read<List<JObject>>(Api.Get(Customers + "CreditManagement?customerId=3", token));
            // The single credit event records the balance as it was before the credit, which is
            // 50.
            Assert.Equal(50m, (decimal)events.Single()["PreviousCustomerBalance"]);

            // This writes off the 40 left after the credit, flagging the sale as uncollectible.
            var writeOff = new { Id = (long)sale["OnAccountSaleId"], Uncollectible = true, Amount = 40 };
            Assert.True(Api.Read<bool>(Api.Send(HttpMethod.Post, Customers + "CustomerSales?entityId=4&customerId=3", token, writeOff)));
            Assert.True((bool)Api.Read<List<JObject>>(Api.Get(Customers + "CustomerSales?entityId=4&customerId=3", token)).Single()["UncollectedFlag"]);
            // After the 10 credit and the 40 write-off, the balance is 50 - 10 - 40 = 0.
            Assert.Equal(0d, (double)Api.Read<JObject>(Api.Get(Customers + "Customer?entityId=4&id=3", token))["AccountBalance"]);
        }

        [Fact]
        public void ASecondCustomerWithTheSameAccountNameIsRefused()
        {
            var token = Api.SignIn();
            var name = "Reed " + Guid.NewGuid();
            Assert.Equal(HttpStatusCode.OK, Save(token, new { EntityId = 3, Active = true, AccountName = name }).StatusCode);

            // The name is padded with spaces and upper-cased yet still conflicts, so within one
            // entity the comparison ignores case and surrounding spaces.
            Assert.Equal(HttpStatusCode.Conflict, Save(token, new { EntityId = 3, Active = true, AccountName = " " + name.ToUpper() + " " }).StatusCode);
            // The same name is accepted under entity 4, so names only have to be unique within an
            // entity.
            Assert.Equal(HttpStatusCode.OK, Save(token, new { EntityId = 4, Active = true, AccountName = name }).StatusCode);
        }

        [Fact]
        public void ACustomerOfAnotherStoreIsNotFound()
        {
            var token = Api.SignIn();

            // Customer 3 belongs to entity 4, so asking for it under entity 3 answers 404, the
            // same as an id that does not exist.
            Assert.Equal(HttpStatusCode.NotFound, Api.Get(Customers + "Customer?entityId=3&id=3", token).StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, Api.Get(Customers + "Customer?entityId=3&id=999", token).StatusCode);
        }
    }
}
