/*
 * Tests the end-of-month API: templates and sections, closing periods, unfinalized days, each
 * section of a status check, expenses, accrual rules, utility thresholds, zones and supplier
 * invoices, plus a 403 for a user without the task. Every test uses the default sign-in held in
 * _token and writes through Put. Attributes looks up the current status check of an entity and
 * period through StatusCheck, so each write can carry its id, entity and period.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Brinofen.Web.UI.Tests
{
    public class EndOfMonthTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test signs in once through this
        /// field.
        /// </summary>
        private readonly string _token = Api.SignIn();

        [Fact]
        public void StoreGetsItsCountryTemplateAndSavedTemplatesListTheirSectionsInOrder()
        {
            Assert.Equal("United States", Api.Read<JObject>(Api.Get("Api/EndOfMonth/Template?entityId=4", _token))["Name"].Value<string>());
            // All 12 sections are listed, whatever template they belong to.
            Assert.Equal(12, Api.Read<JArray>(Api.Get("Api/EndOfMonth/AllSections", _token)).Count);

            // With Id 0 and a new name, the template is saved as a new one. Section 3 is given
            // order 1 and section 12 order 2.
            var saved = Put("Api/EndOfMonth/PutEndOfMonthTemplate", new
            {
                Id = 0,
                Name = "Template of the tests",
                Sections = new[] { new { EndOfMonthSectionId = 12, SectionOrder = 2 }, new { EndOfMonthSectionId = 3, SectionOrder = 1 } }
            });

            Assert.Equal(HttpStatusCode.NoContent, saved.StatusCode);
            var template = Api.Read<JArray>(Api.Get("Api/EndOfMonth/AllTemplates", _token)).Single(x => (string)x["Name"] == "Template of the tests");
            // The section keys are asserted in SectionOrder order: the section with order 1 first,
            // then the one with order 2.
            Assert.Equal(new[] { "Giveaways", "Refills" }, template["Sections"].Select(x => (string)x["EOMSectionKey"]));
        }

        [Fact]
        public void ClosingTheOldestOpenPeriodMovesItOnAMonth()
        {
            // Because the assertion is relative to whatever period is oldest now, the test keeps
            // passing after earlier runs have closed periods.
            var oldest = Api.Read<DateTime>(Api.Get("Api/EndOfMonth/OldestNonClosedPeriod?entityId=5", _token));

            // Store 201 is the store number that entity 5 uses throughout this file.
            var closed = Put("Api/EndOfMonth/PutPeriodClose", new { EntityId = 5, ApplicablePeriod = oldest, StoreNumber = "201" });

            Assert.Equal(HttpStatusCode.OK, closed.StatusCode);
            Assert.Equal(oldest.AddMonths(1), Api.Read<DateTime>(Api.Get("Api/EndOfMonth/OldestNonClosedPeriod?entityId=5", _token)));
        }

        [Fact]
        public void UnfinalizedDaysAreThoseOfThePeriodWithoutAnAuthorisedClose()
        {
            // February 2020 has 29 days, and the unfinalized days run from the 6th to the 29th: 29
            // - 6 + 1 = 24.
            var days = Api.Read<DateTime[]>(Api.Get("Api/EndOfMonth/UnFinalizedDays?entityId=3&applicablePeriod=2020-02-01", _token));

            Assert.Equal(24, days.Length);
            Assert.Equal(new DateTime(2020, 2, 6), days.First());
        }

        [Fact]
        public void EachSectionOfAStatusCheckIsSavedAndReadBack()
        {
            // The same attributes object is sent with every section that follows. Comments, once
            // set, stays on the object for the later puts.
            var attributes = Attributes(4, "2020-03-01");

            Put("Api/EndOfMonth/SetGiveawaysStatusCheck", attributes);
            Put("Api/EndOfMonth/SetSupplierInvoiceStatusCheck", attributes);
            // The wage amount and the completion flag travel in the query, while the body carries
            // only the attributes.
            Put("Api/EndOfMonth/SetWageAccrualUpdates?amount=1834.50&complete=true", attributes);
            attributes.Comments = "Freezer repair pending";
            // complete=false is why CommentsStatus reads back false below.
            Put("Api/EndOfMonth/SetComments?complete=false", attributes);
            Put("Api/EndOfMonth/SetRefills?refill=14&complete=true", attributes);
            Put("Api/EndOfMonth/Reports", attributes);
            Put("Api/EndOfMonth/ExpenseUnpaid", attributes);
            Put("Api/EndOfMonth/ExpenseTransfer", attributes);
            Put("Api/EndOfMonth/AccrualsAndReversalsStatusCheck", attributes);

            var check = StatusCheck(4, "2020-03-01");
            foreach (var status in new[] { "GiveawaysStatus", "SupplierInvoiceStatus", "WageAccrualStatus", "ReportsStatus", "ExpenseUnpaidStatus", "ExpenseTransferStatus", "AccrualsAndReversalsStatus" })
            {
                // The status name is passed as the message, so a failure names the flag that was
                // not set.
                Assert.True((bool)check[status], status);
            }

            Assert.Equal(1834.50m, (decimal)check["WageAccrualAmount"]);
            Assert.Equal("Freezer repair pending", (string)check["Comments"]["Comments"]);
            Assert.False((bool)check["Comments"]["CommentsStatus"]);
            // The last editor is the default sign-in's user name, "admin".
            Assert.Equal("admin", (string)check["Comments"]["CommentsLastEditedByUserName"]);
            Assert.Equal(14, (int)check["Refills"]["Refills"]);
            Assert.True((bool)check["Refills"]["RefillsStatus"]);
        }

        [Fact]
        public void ExpenseWithoutATransferStoreIsUnpaidAndOneWithAStoreIsATransfer()
        {
            var attributes = Attributes(5, "2020-03-01");

            // A TransferToStoreEntityId of 0 puts the expense on the unpaid list, while 3 makes it
            // a transfer to entity 3, shown as "Store 101".
            Put("Api/EndOfMonth/Expense", new { ExpenseCategoryGLAccountCode = "6400", Comments = "Repair", Amount = 420m, TransferToStoreEntityId = 0, ApiAttributes = attributes });
            Put("Api/EndOfMonth/Expense", new { ExpenseCategoryGLAccountCode = "6500", Comments = "Cups", Amount = 75.25m, TransferToStoreEntityId = 3, ApiAttributes = attributes });

            var query = "?entityId=5&endOfMonthStatusCheckId=" + attributes.EndOfMonthStatusCheckId;
            Assert.Equal("Repair", (string)Api.Read<JArray>(Api.Get("Api/EndOfMonth/ExpenseUnpaid" + query, _token)).Single()["Comments"]);
            var transfer = Api.Read<JArray>(Api.Get("Api/EndOfMonth/ExpenseTransfer" + query, _token)).Single();
            Assert.Equal("Store 101", (string)transfer["TransferToStoreDisplay"]);

            // The same delete is sent twice: the first answers 204, and the second answers 404
            // because the expense is gone.
            var delete = "Api/EndOfMonth/Expense" + query + "&expenseId=" + transfer["Id"] + "&storenumber=201&applicablePeriod=2020-03-01&userGuid=x";
            Assert.Equal(HttpStatusCode.NoContent, Api.Send(HttpMethod.Delete, delete, _token).StatusCode);
            Assert.Empty(Api.Read<JArray>(Api.Get("Api/EndOfMonth/ExpenseTransfer" + query, _token)));
            Assert.Equal(HttpStatusCode.NotFound, Api.Send(HttpMethod.Delete, delete, _token).StatusCode);
        }

        /// <summary>
        /// Each row gives the values sent and the values read back. The first row expects "1.5%" to
        /// read back as "1.5", and the third sends Carry and Other and expects Reverse,
        /// PercentOfNetProfit and the key OfNetProfit.
        /// </summary>
        [Theory]
        [InlineData("Accrue", "PercentOfSales", "1.5%", "Accrue", "PercentOfSales", "1.5", "OfSales")]
        [InlineData("Reverse", "Dollars", "300", "Reverse", "Dollars", "300", "Dollars")]
        [InlineData("Carry", "Other", "2", "Reverse", "PercentOfNetProfit", "2", "OfNetProfit")]
        public void AccrualIsSavedAsTheServiceCodesAndReadBackAsLabels(string action, string measure, string amount,
            string readAction, string readMeasure, string readAmount, string translationKey)
        {
            var attributes = Attributes(4, "2020-04-01");
            // A separate account number for each action lets Single find this row's rule among the
            // rules saved for that period.
            var account = "T-" + action;

            Put("Api/EndOfMonth/AccrualsAndReversals", new { Action = action, Measure = measure, Amount = amount, Account = new { Number = account, Name = "Accrual" }, ApiAttributes = attributes });

            var query = "?entityId=4&endOfMonthStatusCheckId=" + attributes.EndOfMonthStatusCheckId;
            var rule = Api.Read<JArray>(Api.Get("Api/EndOfMonth/AccrualsAndReversals" + query, _token)).Single(x => (string)x["Account"]["Number"] == account);
            Assert.Equal(new[] { readAction, readMeasure, readAmount, translationKey },
                new[] { (string)rule["Action"], (string)rule["Measure"], (string)rule["Amount"], (string)rule["TranslationKey"] });

            // The rule is deleted afterwards, so a rerun does not leave two rules with this
            // account number, which would make Single fail.
            var delete = "Api/EndOfMonth/AccrualsAndReversals" + query + "&ruleId=" + rule["Id"] + "&storenumber=102&applicablePeriod=2020-04-01&userGuid=x";
            Assert.Equal(HttpStatusCode.NoContent, Api.Send(HttpMethod.Delete, delete, _token).StatusCode);
        }

        [Fact]
        public void UtilityPaymentsOutsideTheirThresholdsGiveWarnings()
        {
            var response = Api.Read<JObject>(Api.Get("Api/EndOfMonth/UtilityThreshold?entityId=3&storeNumber=101&applicablePeriod=2020-02-01&userId=1", _token));

            // For store 101 in February 2020 the check does not pass: electricity and water are
            // above their thresholds, and water allows an accrual.
            Assert.Equal("NotPassed", (string)response["status"]);
            Assert.Equal(new[] { "Electricity", "Water" }, response["utilitiesAboveThreshold"].Select(x => (string)x["name"]));
            Assert.True((bool)response["utilitiesAboveThreshold"][1]["allowAccrual"]);
        }

        [Theory]
        [InlineData("Api/EndOfMonth/UtilityThreshold")]
        [InlineData("Api/EndOfMonth/SupplierInvoices")]
        public void AFailingExternalCheckAnswersAWebServiceError(string url)
        {
            // Store 999 makes the external check fail, and the answer is a JSON object with
            // webserviceError set to true.
            var response = Api.Read<JObject>(Api.Get(url + "?entityId=3&storeNumber=999&applicablePeriod=2020-02-01&userId=1", _token));

            Assert.True((bool)response["webserviceError"]);
        }

        [Fact]
        public void SavedUtilityAnswersAreReadBack()
        {
            var attributes = Attributes(5, "2020-04-01");
            var url = "Api/EndOfMonth/UtilityThresholds?entityId=5&endOfMonthStatusCheckId=" + attributes.EndOfMonthStatusCheckId + "&complete=true";

            // One threshold is given a reason and the other an accrual of 110. complete=true is
            // what sets UtilityThresholdStatus, which is checked at the end.
            Put(url, new { Thresholds = new object[] { new { ExternalIdentifier = 5001, Reason = "Rate increase" }, new { ExternalIdentifier = 5003, AllowAccrual = true, AccrualAmount = 110m } }, ApiAttributes = attributes });

            var reasons = Api.Read<JArray>(Api.Get("Api/EndOfMonth/UtilityThresholdsReasons?entityId=5&endOfMonthStatusCheckId=" + attributes.EndOfMonthStatusCheckId, _token));
            Assert.Equal("Rate increase", (string)reasons.Single(x => (long)x["ExternalIdentifier"] == 5001)["Reason"]);
            Assert.Equal(110m, (decimal)reasons.Single(x => (long)x["ExternalIdentifier"] == 5003)["AccrualAmount"]);
            Assert.True((bool)StatusCheck(5, "2020-04-01")["UtilityThresholdStatus"]);
        }

        [Fact]
        public void NoPaymentReasonsAreTheActiveOptionsOfTheirList()
        {
            var reasons = Api.Read<string[]>(Api.Get("Api/EndOfMonth/UtilityThresholdsNoPaymentReasons?entityId=3&endOfMonthStatusCheckId=1", _token));

            // Only the active options are returned, in this order.
            Assert.Equal(new[] { "Billed quarterly", "Paid by landlord" }, reasons);
        }

        [Fact]
        public void ZonesAreTheCountryZones()
        {
            var zones = Api.Read<JArray>(Api.Get("Api/EndOfMonth/AllZones", _token));

            Assert.Equal(new[] { "United States", "Canada" }, zones.Select(x => (string)x["ZoneName"]));
        }

        [Fact]
        public void SupplierInvoicesAreTheStoresUnpaidOnesOfThePeriod()
        {
            var response = Api.Read<JObject>(Api.Get("Api/EndOfMonth/SupplierInvoices?entityId=3&storeNumber=101&applicablePeriod=2020-02-01&userId=1", _token));

            // These are the unpaid invoices of store 101 for February 2020, in the order they are
            // returned.
            Assert.Equal(new[] { "INV-1001", "INV-1003" }, response["unpaidInvoices"].Select(x => (string)x["invoiceNumber"]));
        }

        [Fact]
        public void UserWithoutTheEndOfMonthTaskGets403()
        {
            var token = Api.SignIn("manager", "manager123");

            // The manager signs in without the end-of-month task, so even reading the template
            // list answers 403.
            Assert.Equal(HttpStatusCode.Forbidden, Api.Get("Api/EndOfMonth/AllTemplates", token).StatusCode);
        }

        /// <summary>
        /// Every write in this class is a PUT sent with the test's own token.
        /// </summary>
        private HttpResponseMessage Put(string url, object body) => Api.Send(HttpMethod.Put, url, _token, body);

        /// <summary>
        /// Returns the status check of the entity for the period as JSON. Attributes reads its Id
        /// from here, and the tests read its flags.
        /// </summary>
        private JObject StatusCheck(long entityId, string period) =>
            Api.Read<JObject>(Api.Get("Api/EndOfMonth/EndOfMonthStatusCheckByEntity?entityId=" + entityId + "&applicablePeriod=" + period, _token));

        /// <summary>The attributes of the entity's status check of the period.</summary>
        private ApiAttributes Attributes(long entityId, string period) => new ApiAttributes
        {
            EndOfMonthStatusCheckId = (long)StatusCheck(entityId, period)["Id"],
            EntityId = entityId,
            ApplicablePeriod = DateTime.Parse(period)
        };

        /// <summary>
        /// Sent either as a whole body or nested under ApiAttributes. Comments is set only by the
        /// status-check test.
        /// </summary>
        private class ApiAttributes
        {
            public long EndOfMonthStatusCheckId { get; set; }
            public long EntityId { get; set; }
            public DateTime ApplicablePeriod { get; set; }
            public string Comments { get; set; }
        }
    }
}
