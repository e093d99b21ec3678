/*
 * Drives the on-account ("TBC") sale flow and the collected-sale flow. NewCustomer creates a
 * uniquely named customer for each test, and PostTBCFields tags stored transaction summaries with
 * that customer. Later calls list, queue, delete, pay, credit, reverse and pay out against those
 * tagged sales. Within each test, every assertion depends on the calls made before it, so the
 * steps must stay in their order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using Brinofen.MessageQueuing;
using Brinofen.MessageQueuing.Queues;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Brinofen.Web.UI.Tests
{
    public class CustomerSalesTests
    {
        private const string Sales = "Api/Financial/CustomerSales/";
        private const string Collected = "Api/Financial/CollectedSales/";
        /// <summary>
        /// This is computed once when the class is first used, in the yyyy-MM-dd form the
        /// businessDay parameter takes.
        /// </summary>
        private static readonly string Yesterday = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");

        /// <summary>
        /// Adds an active customer, then finds its id by looking up the GUID-based name in the
        /// customer list, because the post's answer is not read. Entity 3 is the default, and it is
        /// the entity every test here uses.
        /// </summary>
        private static long NewCustomer(string token, long entityId = 3)
        {
            var name = "Customer " + Guid.NewGuid();
            Api.Send(HttpMethod.Post, "Api/Financial/CustomerManagement/Customer", token, new { EntityId = entityId, Active = true, AccountName = name });
            return (long)Api.Read<List<JObject>>(Api.Get("Api/Financial/CustomerManagement/Customers?entityId=" + entityId, token))
                .Single(x => (string)x["AccountName"] == name)["Id"];
        }

        /// <summary>
        /// Lists the outside sales of entity 3 for the given business day.
        /// </summary>
        private static List<JObject> Outside(string token, string day) =>
            Api.Read<List<JObject>>(Api.Get(Sales + "TBCOutsidesSalesByEntityIdAndDate?entityId=3&businessDay=" + day, token));

        [Fact]
        public void OutsideSalesArePutOnAccountsQueuedAndDeleted()
        {
            var token = Api.SignIn();
            var customer = NewCustomer(token);
            // Summaries 7 and 8 are tagged with the new customer and the invoices INV-7 and INV-8,
            // and each post must answer 204.
            foreach (var summary in new[] { 7, 8 })
            {
                var fields = new { TransactionSummaryId = summary, CustomerId = customer, InvoiceNumber = "INV-" + summary };
                Assert.Equal(HttpStatusCode.NoContent, Api.Send(HttpMethod.Post, Sales + "PostTBCFields?entityId=3&userId=1", token, fields).StatusCode);
            }

            var day = DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd");
            // Sales that were never tagged have a null invoice number, so this filter keeps only
            // the tagged ones.
            var sales = Outside(token, day).Where(x => (string)x["InvoiceNumber"] != null).ToList();
            Assert.Equal(new[] { "INV-7", "INV-8" }, sales.Select(x => (string)x["InvoiceNumber"]).OrderBy(x => x));
            Assert.All(sales, x => Assert.Equal(1, (int)x["Type"]));

            // The automation queue is counted before queuing, and the count must then rise by
            // exactly two, one for each of the two tagged sales.
            var before = MessageUtility.Read(MxQueueType.Automation).Count();
            Api.Send(HttpMethod.Post, Sales + "QueueMessages?entityId=3&userId=1&userName=admin&businessDay=" + day, token);
            Assert.Equal(before + 2, MessageUtility.Read(MxQueueType.Automation).Count());

            // Deletes by the on-account id of the first tagged sale.
            var deleted = Api.Send(HttpMethod.Delete, Sales + "DeleteTBC?entityId=3&userId=1&onAccountSaleId=" + sales[0]["OnAccountSaleId"], token);
            Assert.True(Api.Read<bool>(deleted));
            // The summary is still listed after the delete, but its customer name is now null, so
            // the delete removes the tag and not the sale itself.
            Assert.Null(Outside(token, day).Single(x => (long)x["TransactionSummaryId"] == (long)sales[0]["TransactionSummaryId"])["CustomerName"].Value<string>());
            // An empty onAccountSaleId answers false rather than an error status.
            Assert.False(Api.Read<bool>(Api.Send(HttpMethod.Delete, Sales + "DeleteTBC?entityId=3&userId=1&onAccountSaleId=", token)));
        }

        [Fact]
        public void TheOldestInvalidDateIsSearchedFromTheStartOfTheMonth()
        {
            var token = Api.SignIn();

            // Asking on 2024-03-20 finds 2024-03-05 as the oldest invalid date. Asking on
            // 2024-03-05 itself finds nothing, so a date equal to the business day is not
            // returned.
            Assert.Equal(new DateTime(2024, 3, 5), Api.Read<DateTime?>(Api.Get("Api/Entity/4/Financial/CustomerSales/GetInvalidTBCsOldestDate?businessDay=2024-03-20", token)));
            Assert.Null(Api.Read<DateTime?>(Api.Get("Api/Entity/4/Financial/CustomerSales/GetInvalidTBCsOldestDate?businessDay=2024-03-05", token)));
        }

        [Fact]
        public void CollectedSalesPayInvoicesGiveCreditsAndAreReversed()
        {
            var token = Api.SignIn();
            var customer = NewCustomer(token);
            // Tagging summary 3 with the customer makes it appear as an open invoice of that
            // customer for yesterday.
            Api.Send(HttpMethod.Post, Sales + "PostTBCFields?entityId=3&userId=1", token, new { TransactionSummaryId = 3, CustomerId = customer, InvoiceNumber = "INV-5001" });
            var invoice = Api.Read<List<JObject>>(Api.Get(Collected + $"InvoicesByCustomer?entityId=3&businessDay={Yesterday}&customerId={customer}", token)).Single();
            Assert.Equal(120m, (decimal)invoice["TransBalance"]);
            // Control info 1 must be among the collected sales of entity 3 for yesterday, since
            // the payments below are posted against it.
            Assert.Contains(Api.Read<List<JObject>>(Api.Get(Collected + "CollectedSalesByEntity?entityId=3&businessDay=" + Yesterday, token)), x => (long)x["TransactionControlInfoId"] == 1);

            // An unticked row and a zero amount are not sent.
            var sale = (long)invoice["OnAccountSaleId"];
            var rows = new object[]
            {
                new { OnAccountSaleId = sale, AppliedAmount = 100, AppliedToPayment = true },
                new { OnAccountSaleId = sale, AppliedAmount = 20, AppliedToPayment = false },
                new { OnAccountSaleId = sale, AppliedAmount = 0, AppliedToPayment = true }
            };
            // Of the three rows, only the first row's 100 is applied against collected sale 1,
            // whose balance is 200.
            Assert.True(Api.Read<bool>(Api.Send(HttpMethod.Post, Collected + $"PostInvoices?businessDay={Yesterday}&userId=1&transactionControlInfoId=1&collectedSaleBalance=200", token, rows)));
            Assert.Equal(100m, Api.Read<List<JObject>>(Api.Get(Collected + "CollectedSalePaymentsByTransaction?entityId=3&transactionControlInfoId=1", token)).Sum(x => (decimal)x["AppliedAmount"]));
            // The collected sale keeps 200 - 100 = 100 as its remaining balance.
            Assert.Equal(100m, (decimal)Api.Read<JObject>(Api.Get(Collected + "CollectedSaleById?entityId=3&transactionControlInfoId=1", token))["BalanceAmount"]);

            // This is the 20 still open on the invoice after the first payment: 120 - 100.
            var rest = new[] { new { OnAccountSaleId = sale, AppliedAmount = 20, AppliedToPayment = true } };
            // With isCredit=true, control info 2 is posted with a balance of 100 while only 20 is
            // allocated, and its history must then show a credit.
            var url = Collected + $"PostInvoicesWithCreditOrPaidOut?entityId=3&businessDay={Yesterday}&customerId={customer}&userId=1&transactionControlInfoId=2&collectedSaleBalance=100&isCredit=true&isPaidOut=false";
            Assert.True(Api.Read<bool>(Api.Send(HttpMethod.Post, url, token, rest)));
            var history = Api.Read<List<JObject>>(Api.Get(Collected + "CollectedSaleHistory?entityId=3&transactionControlInfoId=2", token)).Single();
            Assert.True((bool)history["IsCreditExists"]);
            Assert.True((bool)history["ShowCreditButton"]);

            // Both reversals share this query of user, customer and control info 2.
            var reverse = $"?userId=1&customerId={customer}&transactionControlInfoId=2";
            // The credit is reversed first and the 20 allocation second, which leaves no history
            // for control info 2.
            Assert.True(Api.Read<bool>(Api.Send(HttpMethod.Post, Collected + "ReverseCredit" + reverse, token, new { Type = "Credit" })));
            Assert.True(Api.Read<bool>(Api.Send(HttpMethod.Post, Collected + "ReverseAllocation" + reverse, token, rest)));
            Assert.Empty(Api.Read<List<JObject>>(Api.Get(Collected + "CollectedSaleHistory?entityId=3&transactionControlInfoId=2", token)));
        }

        [Fact]
        public void APaidOutIsDeletedWithItsPettyCash()
        {
            var token = Api.SignIn();
            var customer = NewCustomer(token);
            var day = DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd");
            // With isPaidOut=true and an empty row list, the whole 90 of control info 4 is
            // recorded as a paid-out.
            var url = Collected + $"PostInvoicesWithCreditOrPaidOut?entityId=3&businessDay={day}&customerId={customer}&userId=1&transactionControlInfoId=4&collectedSaleBalance=90&isCredit=false&isPaidOut=true";
            Assert.True(Api.Read<bool>(Api.Send(HttpMethod.Post, url, token, new object[0])));
            var paidOut = Api.Read<List<JObject>>(Api.Get(Collected + "CollectedSaleHistory?entityId=3&transactionControlInfoId=4", token)).Single();
            Assert.True((bool)paidOut["IsPaidOutExists"]);
            // The paid-out's first invoice row carries the id of a petty-cash transaction, which
            // must appear for entity 3 on that day with a total of 90.
            var pettyCash = (long)paidOut["Invoices"][0]["TransactionPettyCashId"];
            Assert.Contains(Api.Read<List<JObject>>(Api.Get("Api/Entity/3/Financial/PettyCashTransactions?businessDay=" + day, token)), x => (long)x["Id"] == pettyCash && (decimal)x["TotalAmount"] == 90m);

            // The delete's own answer is not checked; the empty history afterwards shows that the
            // paid-out went with the petty cash.
            Api.Send(HttpMethod.Delete, Collected + $"DeletePettyCash?entityId=3&pettyCashId={pettyCash}&userId=1", token);
            Assert.Empty(Api.Read<List<JObject>>(Api.Get(Collected + "CollectedSaleHistory?entityId=3&transactionControlInfoId=4", token)));
        }
    }
}
