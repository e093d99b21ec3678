// Stand-in for the Financial service tier's end-of-month status check queries: the stored status
// checks with their expenses, accruals and utility answers, and the external checks of a store's
// utility payments against their thresholds and of its unpaid supplier invoices.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Brinofen.Financial.Services.Contracts.QueryServices;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Foundation.Services;
using Brinofen.Inventory.Services;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Stubs;

namespace Brinofen.Financial.Services
{
    /// <summary>The expected range of a utility's monthly payments; EntityId 0 holds for every entity without its own.</summary>
    public class StoredUtilityThreshold
    {
        public long EntityId { get; set; }
        public long AccountNumber { get; set; }
        public long GlAccountTokenId { get; set; }
        public string Name { get; set; }
        public decimal MinAmount { get; set; }
        public decimal MaxAmount { get; set; }
        /// <summary>Whether an accrual may stand in for a missing payment.</summary>
        public bool AllowAccrual { get; set; }
    }

    public class StoredUtilityPayment
    {
        public string StoreNumber { get; set; }
        public long AccountNumber { get; set; }
        public DateTime PaymentDate { get; set; }
        public decimal Amount { get; set; }
    }

    /// <summary>A supplier invoice of a store; unpaid while no check is linked.</summary>
    public class StoredSupplierInvoice : EndOfMonthCFAUnpaidInvoiceResponse
    {
        public string StoreNumber { get; set; }
    }

    public class StoredUtilityThresholdReason : EndOfMonthStatusCheckUtilityThresholdResponse
    {
        public long EndOfMonthStatusCheckId { get; set; }
    }

    public class EndOfMonthStatusCheckQueryService : IEndOfMonthStatusCheckQueryService
    {
        public const string Passed = "Passed";
        public const string NotPassed = "NotPassed";

        internal static List<EndOfMonthStatusCheckResponse> StatusChecks => Store.Table<EndOfMonthStatusCheckResponse>("endOfMonthStatusChecks");
        internal static List<EndOfMonthStatusCheckExpenseResponse> Expenses => Store.Table<EndOfMonthStatusCheckExpenseResponse>("endOfMonthExpenses");
        internal static List<EndOfMonthStatusCheckAccrualsAndReversalsResponse> Accruals => Store.Table<EndOfMonthStatusCheckAccrualsAndReversalsResponse>("endOfMonthAccrualsAndReversals");
        internal static List<StoredUtilityThresholdReason> Reasons => Store.Table<StoredUtilityThresholdReason>("utilityThresholdReasons");

        /// <summary>The entity's status check of the period's month, inserted when there is none, with its day and accrual figures worked out.</summary>
        public EndOfMonthStatusCheckResponse GetOrInsertEndOfMonthStatusCheckEntityApplicablePeriod(long entityId, DateTime applicablePeriod)
        {
            var month = PeriodCloseQueryService.Month(applicablePeriod);
            var unfinalizedDays = new BankingCloseQueryService().GetUnFinalizedDaysByDateRange(
                new EndOfMonthApiAttributesRequest { EntityId = entityId, ApplicablePeriod = month });
            lock (Store.Sync)
            {
                if (!Store.Table<StoredEntity>("entities").Any(x => x.Id == entityId))
                {
                    throw new MissingResourceException("Entity not found.");
                }

                var check = StatusChecks.FirstOrDefault(x => x.EntityId == entityId && x.ApplicablePeriod == month);
                if (check == null)
                {
                    check = new EndOfMonthStatusCheckResponse { Id = Store.NextId(StatusChecks, x => x.Id), EntityId = entityId, ApplicablePeriod = month };
                    StatusChecks.Add(check);
                }

                // Wages are accrued from the day after the last pay week's end up to the month's last day.
                var payWeekEnd = (DayOfWeek)Enum.Parse(typeof(DayOfWeek), Store.Setting<string>("payWeekEndDay") ?? "Sunday");
                var monthEnd = month.AddMonths(1).AddDays(-1);
                var lastPayWeekEnd = monthEnd.AddDays(-(((int)monthEnd.DayOfWeek - (int)payWeekEnd + 7) % 7));
                check.AccrualPeriodStartDate = lastPayWeekEnd.AddDays(1);
                check.AccrualPeriodEndDate = monthEnd;
                check.AccrualPeriodDays = (monthEnd - lastPayWeekEnd).Days;
                check.DayFinalizeStatus = !unfinalizedDays.Any();
                // The month's count is done once a monthly count (type 4) of the store for the month is applied.
                check.StockCountApplyStatus = StoredStockCount.All.Any(x => x.EntityId == entityId && x.StockCountTypeId == 4
                    && x.Status == 1 && PeriodCloseQueryService.Month(x.ApplicablePeriod) == month);
                return check;
            }
        }

        /// <summary>
        /// Each utility of the store's thresholds with its payments of the period: no payment, or a total
        /// outside the threshold's range, gives a warning.
        /// </summary>
        public EndOfMonthCFAUtilityResponse GetUtilityThresholds(long entityId, string storeNumber, DateTime applicablePeriod, long userId)
        {
            var month = PeriodCloseQueryService.Month(applicablePeriod);
            lock (Store.Sync)
            {
                var store = StoreByNumber(storeNumber);
                var thresholds = Store.Table<StoredUtilityThreshold>("utilityThresholds").Where(x => x.EntityId == store.Id || x.EntityId == 0)
                    .GroupBy(x => x.AccountNumber).Select(x => x.OrderByDescending(y => y.EntityId).First());
                var payments = Store.Table<StoredUtilityPayment>("utilityPayments")
                    .Where(x => x.StoreNumber == storeNumber && PeriodCloseQueryService.Month(x.PaymentDate) == month).ToList();
                var warnings = new List<EndOfMonthCFAUtilityThresholdWarningResponse>();
                foreach (var threshold in thresholds)
                {
                    var amount = payments.Where(x => x.AccountNumber == threshold.AccountNumber).Sum(x => x.Amount);
                    var message = amount == 0 ? $"No payment for {threshold.Name} this month."
                        : amount > threshold.MaxAmount ? $"{threshold.Name} payments of {Money(amount)} are above the threshold of {Money(threshold.MaxAmount)}."
                        : amount < threshold.MinAmount ? $"{threshold.Name} payments of {Money(amount)} are below the threshold of {Money(threshold.MinAmount)}."
                        : null;
                    if (message != null)
                    {
                        warnings.Add(new EndOfMonthCFAUtilityThresholdWarningResponse
                        {
                            accountNumber = threshold.AccountNumber,
                            glAccountTokenId = threshold.GlAccountTokenId,
                            name = threshold.Name,
                            amount = amount,
                            uiMessage = message,
                            allowAccrual = amount == 0 && threshold.AllowAccrual
                        });
                    }
                }

                return new EndOfMonthCFAUtilityResponse { status = warnings.Any() ? NotPassed : Passed, utilitiesAboveThreshold = warnings.ToArray() };
            }
        }

        public IEnumerable<EndOfMonthStatusCheckUtilityThresholdResponse> GetUtilityThresholdReasons(long entityId, long endOfMonthStatusCheckId)
        {
            lock (Store.Sync)
            {
                var check = StatusCheck(entityId, endOfMonthStatusCheckId);
                return Reasons.Where(x => x.EndOfMonthStatusCheckId == check.Id).Cast<EndOfMonthStatusCheckUtilityThresholdResponse>().ToList();
            }
        }

        /// <summary>The store's invoices of the period's month that no check has paid.</summary>
        public EndOfMonthCFASupplierInvoiceResponse GetSupplierInvoices(long entityId, string storeNumber, DateTime applicablePeriod, long userId)
        {
            var month = PeriodCloseQueryService.Month(applicablePeriod);
            lock (Store.Sync)
            {
                StoreByNumber(storeNumber);
                var unpaid = Store.Table<StoredSupplierInvoice>("supplierInvoices")
                    .Where(x => x.StoreNumber == storeNumber && PeriodCloseQueryService.Month(x.businessPeriod) == month && x.checkId == null)
                    .Cast<EndOfMonthCFAUnpaidInvoiceResponse>().ToArray();
                return new EndOfMonthCFASupplierInvoiceResponse { status = unpaid.Any() ? NotPassed : Passed, unpaidInvoices = unpaid };
            }
        }

        /// <summary>The status check's expenses to recognize this month: those not transferred to another store.</summary>
        public IEnumerable<EndOfMonthStatusCheckExpenseResponse> GetUnpaidExpenses(long entityId, long endOfMonthStatusCheckId)
        {
            lock (Store.Sync)
            {
                var check = StatusCheck(entityId, endOfMonthStatusCheckId);
                return Expenses.Where(x => x.EndOfMonthStatusCheckId == check.Id && x.TransferToStoreEntityId == null).ToList();
            }
        }

        public IEnumerable<EndOfMonthStatusCheckExpenseResponse> GetTransferExpenses(long entityId, long endOfMonthStatusCheckId)
        {
            lock (Store.Sync)
            {
                var check = StatusCheck(entityId, endOfMonthStatusCheckId);
                return Expenses.Where(x => x.EndOfMonthStatusCheckId == check.Id && x.TransferToStoreEntityId != null).ToList();
            }
        }

        public IEnumerable<EndOfMonthStatusCheckAccrualsAndReversalsResponse> GetAccrualsAndReversals(long entityId, long endOfMonthStatusCheckId)
        {
            lock (Store.Sync)
            {
                var check = StatusCheck(entityId, endOfMonthStatusCheckId);
                return Accruals.Where(x => x.EndOfMonthStatusCheckId == check.Id).ToList();
            }
        }

        /// <summary>The entity's status check of that id.</summary>
        internal static EndOfMonthStatusCheckResponse StatusCheck(long entityId, long endOfMonthStatusCheckId)
        {
            return StatusChecks.FirstOrDefault(x => x.Id == endOfMonthStatusCheckId && x.EntityId == entityId)
                ?? throw new MissingResourceException("End of month status check not found.");
        }

        private static StoredEntity StoreByNumber(string storeNumber)
        {
            return Store.Table<StoredEntity>("entities").FirstOrDefault(x => x.Number == storeNumber)
                ?? throw new MissingResourceException("Store " + storeNumber + " not found.");
        }

        private static string Money(decimal amount) => amount.ToString("N2", CultureInfo.InvariantCulture);
    }
}
