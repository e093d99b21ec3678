/*
 * Drives the cash management API end to end: banking and deposits, cashier release, settlement and
 * authorization, change fund counts, finalizing a day, and the validations that block it. Get and
 * Send wrap Api so an unexpected status fails the test at once, and they return the JSON as a
 * JToken read by field name. D turns a day offset into the yyyy-MM-dd form the routes take.
 * Besides HTTP answers, the tests check side effects through the message queue, the SignalR
 * GlobalHost stub and the Store tables. Most tests change data and read it back, so the order of
 * calls within a test matters.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using Brinofen.Foundation.Services;
using Brinofen.Foundation.Services.Contracts.Messages;
using Brinofen.Legacy.Services;
using Brinofen.MessageQueuing;
using Brinofen.MessageQueuing.Queues;
using Brinofen.Stubs;
using Microsoft.AspNet.SignalR;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Brinofen.Web.UI.Tests
{
    public class CashManagementTests
    {
        /// <summary>
        /// Counts back from today. For example, on the 10th, D(3) is the 7th of the same month.
        /// </summary>
        private static string D(int daysAgo) => DateTime.Today.AddDays(-daysAgo).ToString("yyyy-MM-dd");

        private static JToken Get(string url, string token)
        {
            var response = Api.Get(url, token);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return Api.Read<JToken>(response);
        }

        private static JToken Send(HttpMethod method, string url, string token, object body = null)
        {
            var response = Api.Send(method, url, token, body);
            // Accepts any 2xx status, since some actions answer 204 instead of 200.
            Assert.True(response.IsSuccessStatusCode);
            // Returns null when the response has no content object, so callers that ignore the
            // result need not care about a body.
            return response.Content == null ? null : Api.Read<JToken>(response);
        }

        /// <summary>
        /// Validation endpoints return a list of results; only their messages are compared.
        /// </summary>
        private static string[] Messages(JToken results) => results.Select(x => (string)x["ErrorMessage"]).ToArray();

        /// <summary>
        /// Summary endpoints return groups keyed by Description. Single fails the test if a group
        /// is missing or repeated.
        /// </summary>
        private static JToken Group(JToken groups, string description) => groups.Single(x => (string)x["Description"] == description);

        [Fact]
        public void BankingAnswersItsDaysAccountsAndDepositsAndDispatchesAManualAmount()
        {
            var token = Api.SignIn();

            Assert.Equal(D(2), (string)Get("Api/Entity/3/Financial/BankingFloatCount/DefaultDate", token)["BankingDate"]);
            // The petty cash GL accounts are expected in this order.
            Assert.Equal(new[] { "6200", "6100" }, Get("Api/Entity/3/Financial/Banking/GLAccountsByType?type=PettyCash", token).Select(x => (string)x["Number"]));
            Assert.Equal(DateTime.Today.AddDays(-3), (DateTime)Get("Api/Entity/3/Financial/BankingFloatCount/LastFinalizedDay", token));
            Assert.True((bool)Get("Api/Entity/3/Financial/BankingFloatCount/CheckDayFinalized?businessDate=" + D(3), token));
            // The oldest invalid paid-in/out is sought only back to the first of the business
            // day's month. If five days ago still falls in that month, it is expected; otherwise
            // the business day itself is. For example, on the 4th the business day is the 2nd and
            // five days ago falls in the previous month, so the 2nd is expected.
            var firstOfMonth = new DateTime(DateTime.Today.AddDays(-2).Year, DateTime.Today.AddDays(-2).Month, 1);
            Assert.Equal(DateTime.Today.AddDays(DateTime.Today.AddDays(-5) >= firstOfMonth ? -5 : -2),
                (DateTime)Get("Api/Entity/4/Financial/Banking/GetInvalidPaidInOutsOldestDate?businessDay=" + D(2), token));

            // The 204 still has an effect: a closing calculation event for store 5 and that day is
            // put on the Automation queue, as checked next.
            Assert.Equal(HttpStatusCode.NoContent, Api.Get("Api/Entity/5/Financial/Banking/GetBankingCloseQueueEvent?businessDate=" + D(4), token).StatusCode);
            Assert.Contains(MessageUtility.Read(MxQueueType.Automation).Select(x => x.Message).OfType<MobileEventMessage>(),
                x => x.EntityId == 5 && x.BusinessDay == DateTime.Today.AddDays(-4) && x.EventDrivenType == (short)EventDriven.BankingClosedCalculation);

            Assert.Equal(945M, (decimal)Get("Api/Entity/3/Financial/Banking?businessDate=" + D(2), token)["ActualDepositTotal"]);
            var eligible = Get("Api/Entity/3/Financial/DepositsDispatch?cutoffDate=" + D(1), token);
            // Banking 7001 is the only deposit eligible for dispatch up to the cutoff.
            Assert.Equal(new[] { 7001L }, eligible.Select(x => (long)x["Id"]));
            Assert.Equal(80M, (decimal)Get("Api/Entity/3/Financial/DepositsDispatchHistory?businessDay=" + D(5), token).Single()["ManualCashAmount"]);

            var dispatch = new[] { new { Id = 7001, IsManualCheckAmountDispatchedChecked = true, UserName = "admin", Comment = "Armored car" } };
            // Dispatching answers true once. The same dispatch sent again answers false, and the
            // deposit now shows its manual check amount as dispatched.
            Assert.True((bool)Send(HttpMethod.Put, "Financial/Api/Banking", token, dispatch));
            Assert.False((bool)Send(HttpMethod.Put, "Financial/Api/Banking", token, dispatch));
            Assert.True((bool)Get("Api/Entity/3/Financial/DepositsDispatch?cutoffDate=" + D(1), token).Single()["ManualCheckAmountDispatched"]);
            Assert.Equal(45M, (decimal)Get("Api/Entity/3/Financial/DepositsDispatchHistory?businessDay=" + D(2), token).Single()["ManualCheckAmount"]);
            // A clerk may not read the dispatch list and gets 403.
            Assert.Equal(HttpStatusCode.Forbidden, Api.Get("Api/Entity/3/Financial/DepositsDispatch?cutoffDate=" + D(1), Api.SignIn("clerk", "clerk123")).StatusCode);
        }

        [Fact]
        public void BankingDepositsAreSavedReplacedAndCarryAchDetails()
        {
            var token = Api.SignIn();
            var smart = Get("Api/Financial/Deposits/GetSmartAndNonSmartRecords?entityId=3&bankingDate=" + D(2), token);
            Assert.True((bool)smart["IsSmartSafe"]);
            // For store 3 both totals come to 945, the same as the banking deposit total read in
            // the previous test.
            Assert.Equal(945M, (decimal)smart["MoniesToBeDeposited"]);
            Assert.Equal(945M, (decimal)smart["TotalBillsAndDrops"]);

            var deposit = new { EntityId = 4, TransactionDate = D(1), TotalDeposit = 100, DepositBagNo = "B4-1" };
            // Posting the same non-smart deposit twice succeeds both times. The replace call then
            // leaves only bag B4-2 in the list.
            Assert.True((bool)Send(HttpMethod.Post, "Api/Financial/Deposits/PostSmartAndNonSmartSafeBankingDeposit?userId=1", token, deposit));
            Assert.True((bool)Send(HttpMethod.Post, "Api/Financial/Deposits/PostSmartAndNonSmartSafeBankingDeposit?userId=1", token, deposit));
            Assert.True((bool)Send(HttpMethod.Post, "Api/Financial/Deposits/PostSmartAndNonSmartSafeBankingDepositReplace", token,
                new { EntityId = 4, TransactionDate = D(1), TotalDeposit = 90, DepositBagNo = "B4-2" }));
            var nonSmart = Get("Api/Financial/Deposits/GetSmartAndNonSmartRecords?entityId=4&bankingDate=" + D(1), token);
            Assert.False((bool)nonSmart["IsSmartSafe"]);
            Assert.Equal(new[] { "B4-2" }, nonSmart["NonSmartSafeDeposits"].Select(x => (string)x["BagNo"]));
            Assert.Equal("admin", (string)nonSmart["DepositManager"]);

            // Posting an ACH line returns its new id, which then appears under AchDetails for that
            // banking day.
            var id = (long)Send(HttpMethod.Post, "Api/Financial/Deposits/PostAchDetail", token, new { BankingId = 7001, Amount = 12.5, VendorDescription = "Catering app" });
            Assert.Contains(Get("Api/Financial/Deposits/GetSmartAndNonSmartRecords?entityId=3&bankingDate=" + D(2), token)["AchDetails"], x => (long)x["Id"] == id);
            Assert.True((bool)Send(HttpMethod.Delete, "Api/Financial/Deposits/DeleteAchDetail?id=" + id + "&bankingId=7001", token));
            // Deleting the same line a second time answers false, not an error status.
            Assert.False((bool)Send(HttpMethod.Delete, "Api/Financial/Deposits/DeleteAchDetail?id=" + id + "&bankingId=7001", token));
        }

        [Fact]
        public void EachBankingDepositRuleFailsOnABadDayInTheUsersLanguageAndPassesOnAGoodOne()
        {
            // The placeholders are entity, banking date, smart-safe flag and edit flag, filled by
            // string.Format.
            var url = "Api/Financial/Deposits/GetValidationForAuthorization?entityId={0}&bankingDate={1}&isSmartSafe={2}&forEdit={3}";
            // For store 3 three days back, the Spanish-language user gets all four deposit rule
            // messages in this order.
            Assert.Equal(
                new[]
                {
                    "No todos los cajeros están cerrados", "No todos los cajeros están liquidados",
                    "No se permite el depósito: el registro bancario de la tienda ya ha sido autorizado", "Ya hay un depósito registrado para el día"
                },
                Messages(Get(string.Format(url, 3, D(3), true, false), Api.SignIn("gerente", "gerente123"))));

            var token = Api.SignIn();
            // Store 4 two days back passes every rule. Store 3 two days back fails only because a
            // deposit is already entered, and that rule does not fail when editing or for a
            // non-smart safe.
            Assert.Empty(Get(string.Format(url, 4, D(2), true, false), token));
            Assert.Equal(new[] { "Deposit is entered for the day" }, Messages(Get(string.Format(url, 3, D(2), true, false), token)));
            Assert.Empty(Get(string.Format(url, 3, D(2), true, true), token));
            Assert.Empty(Get(string.Format(url, 3, D(2), false, false), token));
        }

        [Fact]
        public void CashiersAreReleasedSettledAndAuthorized()
        {
            var token = Api.SignIn();
            Assert.Equal(new[] { 722L }, Get("Api/Entity/3/Financial/CashDeposit?businessDate=" + D(1), token).Select(x => (long)x["TransactionCashDepositId"]));
            Assert.Equal(415M, (decimal)Get("Api/Financial/CashierSettlement/GetCashCountById?transactionCashCountId=7022", token)["TotalCount"]);
            // An unknown cash count id gives 404.
            Assert.Equal(HttpStatusCode.NotFound, Api.Get("Api/Financial/CashierSettlement/GetCashCountById?transactionCashCountId=9999", token).StatusCode);
            Assert.Equal(480M, (decimal)Group(Get("Api/Financial/CashierSettlement/GetCashierSummary?transactionCashCountId=7001", token), "Cash")["Amount"]);

            // Cashier 721 goes through release, settlement update and authorization, in that
            // order.
            Send(HttpMethod.Post, "Api/Financial/CashierSettlement/PostReleaseCashier?transactionCashDepositId=721&userId=1", token);
            var settlement = new
            {
                TransactionCashDepositId = 721,
                CashDepositAmount = 340,
                CheckDepositAmount = 5,
                ExplainVariance = "Short change",
                FinancialGroupIdList = new[] { new { FinancialGroupId = 1, Amount = 340, Quantity = 1 } }
            };
            Assert.True((bool)Send(HttpMethod.Post, "Api/Financial/CashierSettlement/PostUpdateCashDeposit?userId=1", token, settlement));
            Send(HttpMethod.Post, "Api/Financial/CashierSettlement/PostAuthorizeCashier?transactionCashDepositId=721&userId=1", token);
            // Once the cashier is authorized, the same settlement update answers false.
            Assert.False((bool)Send(HttpMethod.Post, "Api/Financial/CashierSettlement/PostUpdateCashDeposit?userId=1", token, settlement));

            var eve = Get("Api/Financial/CashierSettlement/GetAllCashiers?entityId=3&businessDate=" + D(1), token).Single(x => (long)x["TransactionCashDepositId"] == 721);
            // The cashier now shows as closed and authorized, with a variance of -5.
            Assert.Equal(new object[] { "Closed", 1, -5M }, new object[] { (string)eve["Type"], (int)eve["Authorized"], (decimal)eve["Variance"] });
            // KPI amounts are read as double here, unlike the decimal amounts elsewhere.
            Assert.Equal(340.0, (double)Group(Get("Api/Entity/3/Financial/GetCashierSettlementKPIs?clerkId=15&businessDay=" + D(1) + "&shiftNumber=1", token), "Cash")["Amount"]);
            Assert.Equal(485.0, (double)Group(Get("Api/Entity/3/Financial/GetCashierSettlementKPIs?clerkId=11&businessDay=" + D(2) + "&shiftNumber=1", token), "Cash")["AmountPolled"]);
            // Authorizing cashier 711 is refused with 412 rather than a false body.
            Assert.Equal(HttpStatusCode.PreconditionFailed,
                Api.Send(HttpMethod.Post, "Api/Financial/CashierSettlement/PostAuthorizeCashier?transactionCashDepositId=711&userId=1", token).StatusCode);

            // The threshold depends on who asks: 25 for one user, 10 for the Spanish-language
            // user.
            Assert.Equal(25M, (decimal)Get("Api/Entity/3/Financial/GetCashUpLargeVarianceThreshold", token));
            Assert.Equal(10M, (decimal)Get("Api/Entity/3/Financial/GetCashUpLargeVarianceThreshold", Api.SignIn("gerente", "gerente123")));
        }

        [Fact]
        public void ChangeFundCountsAreSavedAndMovementsMarkedDeleted()
        {
            var token = Api.SignIn();
            // The closing count two days back is locked, and the next morning's count carries its
            // 1000 forward as the previous closing balance.
            var closing = Get("Api/Entity/3/Financial/BankingFloatCount?floatDate=" + D(2) + "&type=FloatCountNight", token);
            Assert.True((bool)closing["Locked"]);
            var opening = Get("Api/Entity/3/Financial/BankingFloatCount?floatDate=" + D(1) + "&type=FloatCountMorning", token);
            Assert.Equal(1000M, (decimal)opening["TransactionCashCount"]["PreviousDayClosingBalance"]);

            // 600 in registers plus 400 other fund gives a total of 1000, equal to the previous
            // closing balance.
            var body = new { EntityId = 3, FloatDate = D(1), ChangeFundType = 1, TransactionCashCount = new { Registers = 600, OtherChangeFund = 400, TotalCount = 1000 } };
            // Authorizing also messages the SignalR group named by the entity id, with "Opening"
            // as the second argument.
            Assert.Equal("Authorized successfully.", (string)Send(HttpMethod.Post, "Api/Entity/3/Financial/ChangeFund?operatorId=1&connectionId=c1", token, body));
            Assert.Contains(GlobalHost.SentMessages, x => x.Group == "3" && x.Method == "changeFundAuthorized" && (string)x.Arguments[1] == "Opening");
            // Reading with type=1, the ChangeFundType just posted, shows that count is now locked.
            Assert.True((bool)Get("Api/Entity/3/Financial/BankingFloatCount?floatDate=" + D(1) + "&type=1", token)["Locked"]);

            var deposit = new { EntityId = 3, FloatDate = D(1), ChangeFundType = 4, TransactionCashCount = new { Deposited = 150 } };
            // A type 4 post answers with an empty message instead of the authorization text, and
            // records a Banking movement of -150.
            Assert.Equal(string.Empty, (string)Send(HttpMethod.Post, "Api/Entity/3/Financial/ChangeFund?operatorId=1", token, deposit));
            var movement = Get("Api/Entity/3/Financial/FloatMovement?calendarDate=" + D(1) + "&floatMovementType=Banking", token).Single();
            Assert.Equal(-150M, (decimal)movement["Amount"]);
            // 850 equals the 1000 opening count minus the 150 deposited.
            Assert.Equal(850M, (decimal)Get("Api/Entity/3/Financial/BankingFloatCount?floatDate=" + D(1) + "&type=3", token)["TransactionCashCount"]["ExpectedBalance"]);

            var url = "Api/Entity/3/Financial/FloatMovement/" + (long)movement["Id"];
            // Deleting answers 204 and takes the movement out of the list. A second delete of the
            // same id answers 404.
            Assert.Equal(HttpStatusCode.NoContent, Api.Send(HttpMethod.Delete, url, token).StatusCode);
            // Queried by the number 4 rather than the name Banking used above.
            Assert.Empty(Get("Api/Entity/3/Financial/FloatMovement?calendarDate=" + D(1) + "&floatMovementType=4", token));
            Assert.Equal(HttpStatusCode.NotFound, Api.Send(HttpMethod.Delete, url, token).StatusCode);
        }

        [Fact]
        public void ALockedChangeFundAndAZeroOrUnexplainedClosingCountAreRefusedInTheUsersLanguage()
        {
            var token = Api.SignIn("gerente", "gerente123");
            // Signs in as the Spanish-language user for store 4, so the refusals below come back
            // in Spanish.
            var url = "Api/Entity/4/Financial/ChangeFund?operatorId=70";
            var opening = new { EntityId = 4, FloatDate = D(6), ChangeFundType = 2, TransactionCashCount = new { TotalCount = 500 } };
            // The opening (type 2) authorizes once. Posting it again is refused because a change
            // fund event already exists for that day.
            Assert.Equal("Autorizado correctamente.", (string)Send(HttpMethod.Post, url, token, opening));

            // Each refusal must be a 412 whose JSON body carries the text in Message.
            Func<object, string> refusal = body =>
            {
                var response = Api.Send(HttpMethod.Post, url, token, body);
                Assert.Equal(HttpStatusCode.PreconditionFailed, response.StatusCode);
                return (string)Api.Read<JObject>(response)["Message"];
            };
            Assert.Equal("Otro usuario realizó un evento de fondo de cambio para este día hábil.", refusal(opening));
            Assert.Equal("El conteo de cierre no puede ser cero", refusal(new
            {
                EntityId = 4, FloatDate = D(6), ChangeFundType = 3, TransactionCashCount = new { TotalCount = 0, ExpectedBalance = 500 }
            }));
            // A closing of 495 against an expected 500, with a variance of -5 and no comment, is
            // refused.
            Assert.Equal("Los comentarios son obligatorios", refusal(new
            {
                EntityId = 4, FloatDate = D(6), ChangeFundType = 3, TransactionCashCount = new { TotalCount = 495, ExpectedBalance = 500, Variance = -5 }
            }));
            // None of the refused closings locked the closing count.
            Assert.False((bool)Get("Api/Entity/4/Financial/BankingFloatCount?floatDate=" + D(6) + "&type=3", token)["Locked"]);
        }

        [Fact]
        public void FinalizeDayGivesTheCloseItsGroupsAndSummaryAndAuthorizesTheDay()
        {
            var token = Api.SignIn();
            var close = Get("Api/Financial/FinalizeDay/GetFinalizeDay?entityId=3&bankingDate=" + D(2), token);
            Assert.Equal(new[] { 1440M, 20M, 100M }, new[] { (decimal)close["NetSales"], (decimal)close["ThirdPartyTax"], (decimal)close["NetTax"] });
            Assert.True((bool)close["CalculateNetSalesPlusTax"]);
            // Store 4 has no close five days back. The check accepts both a null JToken and a JSON
            // null value as "no close".
            Assert.Equal(JTokenType.Null, Get("Api/Financial/FinalizeDay/GetFinalizeDay?entityId=4&bankingDate=" + D(5), token)?.Type ?? JTokenType.Null);

            // With bankingCloseId this route returns the close's groups, with businessDate a
            // summary, and with only entityId a single number.
            var groups = Get("Financial/Api/FinalizeDay?entityId=3&bankingDate=" + D(2) + "&bankingCloseId=" + (long)close["Id"], token);
            Assert.Equal(new[] { "Cash", "Checks", "Credit Cards", "Coupons" }, groups.Select(x => (string)x["Description"]));
            var summary = Get("Financial/Api/FinalizeDay?entityId=3&businessDate=" + D(2), token);
            Assert.Equal(new[] { 775M, 40M }, new[] { (decimal)Group(summary, "Cash")["Amount"], (decimal)Group(summary, "Gift Cards")["Amount"] });
            Assert.Equal(5.5M, (decimal)Get("Financial/Api/FinalizeDay?entityId=3", token));

            // The draft's comments persist and come back on the next GetFinalizeDay.
            Send(HttpMethod.Post, "Api/Financial/FinalizeDay/PostSaveDraft", token, new { Id = (long)close["Id"], EntityId = 3, BankingDate = D(2), Comments = "Till 2 short" });
            Assert.Equal("Till 2 short", (string)Get("Api/Financial/FinalizeDay/GetFinalizeDay?entityId=3&bankingDate=" + D(2), token)["Comments"]);
            // Expected deposit per cashier: three cashiers two days back, and two with nothing
            // expected three days back.
            Assert.Equal(new[] { 500M, 300M, 50M }, Get("Api/Financial/FinalizeDay/GetCashierSummary?entityId=3&bankingDate=" + D(2), token).Select(x => (decimal)x["ExpectedDepositAmount"]));
            Assert.Equal(new[] { 0M, 0M }, Get("Api/Financial/FinalizeDay/GetCashierSummary?entityId=3&bankingDate=" + D(3), token).Select(x => (decimal)x["ExpectedDepositAmount"]));

            // Authorizing store 5's day answers true once and false after that. The day then
            // counts as finalized, and a daily sales notification with net sales 580 and the
            // user's name is stored.
            Assert.True((bool)Send(HttpMethod.Post, "Api/Financial/FinalizeDay/PostAuthorizeDay", token, new { EntityId = 5, BankingDate = D(2) }));
            Assert.False((bool)Send(HttpMethod.Post, "Api/Financial/FinalizeDay/PostAuthorizeDay", token, new { EntityId = 5, BankingDate = D(2) }));
            Assert.True((bool)Get("Api/Entity/5/Financial/BankingFloatCount/CheckDayFinalized?businessDate=" + D(2), token));
            Assert.Contains(Store.Table<DailySalesNotification>("dailySalesNotifications"), x => x.EntityId == 5 && x.NetSales == 580 && x.UserName == "admin");
        }

        [Fact]
        public void ASettlementProcessMethodRecalculatesTheCloseGroupsByBusinessDay()
        {
            var token = Api.SignIn();
            var id = (long)Get("Api/Financial/FinalizeDay/GetFinalizeDay?entityId=3&bankingDate=" + D(2), token)["Id"];
            var url = "Financial/Api/FinalizeDay?entityId=3&bankingDate=" + D(2) + "&bankingCloseId=";
            // Switching the settlement process method to BusinessDay changes the Cash group for
            // the same close from 480 to 775.
            var setting = new StoredConfiguration { Name = "CashManagement_SettlementDataProcessMethod", EntityId = 1, Value = "BusinessDay" };
            // The signed-in user (with his entity's settings) is kept for the second of the request.
            Store.Table<StoredConfiguration>("configurations").Add(setting);
            // Waits out that second so the next request loads the settings again and sees the new
            // value.
            Thread.Sleep(1000);
            try
            {
                Assert.Equal(775M, (decimal)Group(Get(url + id, token), "Cash")["Amount"]);
            }
            finally
            {
                // Removed in finally so a failed assert does not leave the setting behind. The
                // wait after it lets the removal take effect before the check below.
                Store.Table<StoredConfiguration>("configurations").Remove(setting);
                Thread.Sleep(1000);
            }

            Assert.Equal(480M, (decimal)Group(Get(url + id, token), "Cash")["Amount"]);
            // An unknown close id gives 404.
            Assert.Equal(HttpStatusCode.NotFound, Api.Get(url + 9999, token).StatusCode);
        }

        [Fact]
        public void EachFinalizeDayRuleFailsOnABadDayInTheUsersLanguageAndPassesOnAGoodOne()
        {
            var url = "Api/Financial/FinalizeDay/GetValidationForAuthorization?entityId=3&bankingDate=";
            // Three days back breaks every finalize rule, and the Spanish-language user gets all
            // nine messages in this order.
            Assert.Equal(
                new[]
                {
                    "No todos los cajeros están cerrados", "No todos los cajeros están liquidados",
                    "No todas las entradas/salidas de caja tienen categoría.", "No todas las entradas/salidas de caja tienen descripción.",
                    "No todas las entradas/salidas de caja tienen cajero asignado.", "El importe total de los depósitos no es el esperado.",
                    "El fondo de cambio de cierre no ha sido autorizado.", "El día hábil ya ha sido finalizado; los cambios no se han guardado",
                    "La instancia del flujo de trabajo de este día no se ha iniciado. Complete los flujos anteriores para continuar."
                },
                Messages(Get(url + D(3), Api.SignIn("gerente", "gerente123"))));

            // A to-be-collected sale left off the customers' accounts in customer sales holds the day until it is linked there.
            var token = Api.SignIn();
            // Two days back, the unlinked to-be-collected sale is among the failures.
            Assert.Contains("There are to be collected and outside sales that have not been linked to a customer.", Messages(Get(url + D(2), token)));
            var sales = Get("Api/Financial/CustomerSales/TBCOutsidesSalesByEntityIdAndDate?entityId=3&businessDay=" + D(2), token);
            // Only sales without a customer are linked, each to customer 1, with an invoice number
            // built from its POS transaction id.
            foreach (var sale in sales.Where(x => x["CustomerName"].Type == JTokenType.Null))
            {
                Send(HttpMethod.Post, "Api/Financial/CustomerSales/PostTBCFields?entityId=3&userId=1", token,
                    new { TransactionSummaryId = (long)sale["TransactionSummaryId"], CustomerId = 1, InvoiceNumber = "INV-" + sale["POSTransactionID"] });
            }

            // With them linked, the only message left concerns collected sales, which is a
            // separate rule.
            Assert.Equal(new[] { "There are collected sales that have not been linked to a customer." }, Messages(Get(url + D(2), token)));
        }
    }
}
