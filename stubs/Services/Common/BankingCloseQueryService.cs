// Stand-in for the Financial service tier's banking close (finalize day) queries: the stored
// closes, and the checks computed from the day's stored cashier deposits, deposit bags, change
// fund counts, paid in/outs and the customer-sales job's records.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Financial.Services.Contracts.Enums;
using Brinofen.Financial.Services.Contracts.QueryServices;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Stubs;
using static Brinofen.Financial.Services.CashManagementData;

namespace Brinofen.Financial.Services
{
    public class BankingCloseQueryService : IBankingCloseQueryService
    {
        public DateTime GetDefaultBankingDate(long entityId)
        {
            lock (Store.Sync)
            {
                var last = GetLastAuthorisedBankingCloseDayByEntity(entityId);
                return last.HasValue ? last.Value.AddDays(1) : StoreTime(entityId).Date.AddDays(-1);
            }
        }

        public DateTime? GetLastAuthorisedBankingCloseDayByEntity(long entityId)
        {
            lock (Store.Sync)
            {
                return Closes.Where(x => x.EntityId == entityId && x.Authorised).Select(x => (DateTime?)x.BankingDate).Max();
            }
        }

        /// <summary>The business days of the entity whose banking close is authorised.</summary>
        public static List<DateTime> AuthorisedDays(long entityId)
        {
            lock (Store.Sync)
            {
                return Closes.Where(x => x.EntityId == entityId && x.Authorised).Select(x => x.BankingDate.Date).ToList();
            }
        }

        public bool ValidateDayIsFinalized(long entityId, DateTime businessDay)
        {
            lock (Store.Sync)
            {
                return CloseOf(entityId, businessDay)?.Authorised == true;
            }
        }

        public DateTime? GetOldestPaidInOutsWithMissingCategories(long entityId, DateTime afterDate, DateTime businessDay) =>
            OldestPaidInOut(entityId, afterDate, businessDay, x => x.PettyCashTypeId <= 0);

        public DateTime? GetOldestPaidInOutsWithMissingCashier(long entityId, DateTime afterDate, DateTime businessDay) =>
            OldestPaidInOut(entityId, afterDate, businessDay, x => x.ClerkId <= 0);

        public DateTime? GetOldestPaidInOutsWithMissingDescription(long entityId, DateTime afterDate, DateTime businessDay) =>
            OldestPaidInOut(entityId, afterDate, businessDay, x => string.IsNullOrWhiteSpace(x.Comments));

        public BankingCloseResponse UpdateAndGetBankingClose(long entityId, DateTime bankingDate)
        {
            lock (Store.Sync)
            {
                var close = CloseOf(entityId, bankingDate);
                if (close == null)
                {
                    if (!Sales.Any(x => x.EntityId == entityId && x.BusinessDay == bankingDate.Date) && !CashDepositsOf(entityId, bankingDate).Any())
                    {
                        return null;
                    }

                    Closes.Add(close = new BankingCloseResponse { Id = Store.NextId(Closes, x => x.Id), EntityId = entityId, BankingDate = bankingDate.Date });
                }

                if (!close.Authorised)
                {
                    Recalculate(close);
                }

                return close;
            }
        }

        public BankingCloseResponse GetBankingClose(long entityId, DateTime bankingDate)
        {
            lock (Store.Sync)
            {
                return CloseOf(entityId, bankingDate);
            }
        }

        public decimal GetThirdPartyTax(long entityId, DateTime bankingDate)
        {
            lock (Store.Sync)
            {
                return Sales.Where(x => x.EntityId == entityId && x.BusinessDay == bankingDate.Date).Sum(x => x.ThirdPartyTax);
            }
        }

        public IEnumerable<FinancialLinkedGroupResponse> GetFinancialLinkedGroupsForBankingClose(long entityId, long bankingCloseId)
        {
            lock (Store.Sync)
            {
                var close = Close(entityId, bankingCloseId);
                return GroupTotals(x => x.InFinalizeDay, Enumerable.Empty<DepositLine>(), CloseLines.Where(x => x.BankingCloseId == close.Id));
            }
        }

        public IEnumerable<FinancialLinkedGroupResponse> GetFinancialLinkedGroupsForDailySummary(long entityId, DateTime businessDate)
        {
            lock (Store.Sync)
            {
                return GroupTotals(x => x.InDailySummary, LinesOf(CashDepositsOf(entityId, businessDate)));
            }
        }

        public IEnumerable<CashDepositResponse> GetCashierSummary(long entityId, DateTime bankingDate)
        {
            lock (Store.Sync)
            {
                return CashDepositsOf(entityId, bankingDate).Select(ToResponse).ToList();
            }
        }

        public bool ValidateCashiersAreNotOpen(long entityId, DateTime businessDay) =>
            Check(() => CashDepositsOf(entityId, businessDay).All(x => x.Closed));

        public bool ValidateCashiersAreAuthorized(long entityId, DateTime businessDay) =>
            Check(() => CashDepositsOf(entityId, businessDay).All(x => x.Authorized == 1));

        public bool ValidateBankingDepositExists(long entityId, DateTime businessDay) =>
            Check(() => DepositsOf(entityId, businessDay).Any());

        public bool ValidatePaidInOutsHaveCategories(long entityId, DateTime businessDay) =>
            Check(() => PaidInOutsOf(entityId, businessDay).All(x => x.PettyCashTypeId > 0));

        public bool ValidatePaidInOutsHaveDescription(long entityId, DateTime businessDay) =>
            Check(() => PaidInOutsOf(entityId, businessDay).All(x => !string.IsNullOrWhiteSpace(x.Comments)));

        public bool ValidatePaidInOutsHaveCashiers(long entityId, DateTime businessDay) =>
            Check(() => PaidInOutsOf(entityId, businessDay).All(x => x.ClerkId > 0));

        public bool ValidateDepositAmountsMatchExpected(long entityId, DateTime businessDay) =>
            Check(() => Deposited(entityId, businessDay) == ExpectedDeposit(entityId, businessDay));

        public bool ValidateChangeFundIsAuthorized(long entityId, DateTime businessDay) =>
            Check(() => FloatCounts.Any(x => x.EntityId == entityId && x.FloatDate == businessDay.Date
                && x.BankingTypeId == (int)ChangeFundType.Closing && x.Authorised));

        public bool ValidateTBCOutsideSalesHaveBeenLinkedToCustomers(long entityId, DateTime businessDay) =>
            Check(() => Ledger.SummariesOf(entityId, businessDay).All(x => Ledger.Sales.Any(s => s.TransactionSummaryId == x.Id)));

        public bool ValidateCollectedSalesHaveBeenLinkedToCustomers(long entityId, DateTime businessDay) =>
            Check(() => Store.Table<StoredCollectedSale>("collectedSales").Where(x => x.EntityId == entityId && x.BusinessDay.Date == businessDay.Date)
                .All(x => Ledger.Payments.Any(p => p.TransactionControlInfoId == x.Id)));

        public bool ValidateDayIsNotAlreadyAuthorized(long entityId, DateTime businessDay) => !ValidateDayIsFinalized(entityId, businessDay);

        public bool ValidateNoRefundTBCsExistThatCannotBeRemoved(long entityId, DateTime businessDay) =>
            Check(() => !RefundedTBCsOf(entityId, businessDay).Any(PaidAgainst));

        /// <summary>Deletes the day's refunded to-be-collected sales that nothing was paid against, with their sale on account.</summary>
        public void RemoveRefundsThatCanBeRemoved(long entityId, DateTime businessDay)
        {
            lock (Store.Sync)
            {
                foreach (var refund in RefundedTBCsOf(entityId, businessDay).Where(x => !PaidAgainst(x)))
                {
                    Ledger.Summaries.Remove(refund);
                    Ledger.Sales.RemoveAll(x => x.TransactionSummaryId == refund.Id);
                }
            }
        }

        /// <summary>The days of the request's applicable period, up to the store's date, whose banking close is not authorised.</summary>
        public IEnumerable<DateTime> GetUnFinalizedDaysByDateRange(EndOfMonthApiAttributesRequest request)
        {
            var start = new DateTime(request.ApplicablePeriod.Year, request.ApplicablePeriod.Month, 1);
            var end = new[] { start.AddMonths(1).AddDays(-1), StoreTime(request.EntityId).Date }.Min();
            lock (Store.Sync)
            {
                var finalized = new HashSet<DateTime>(Store.Table<BankingCloseResponse>("bankingCloses")
                    .Where(x => x.EntityId == request.EntityId && x.Authorised).Select(x => x.BankingDate.Date));
                return Enumerable.Range(0, Math.Max(0, (end - start).Days + 1)).Select(x => start.AddDays(x))
                    .Where(x => !finalized.Contains(x)).ToList();
            }
        }

        private static List<StoredTransactionSummary> RefundedTBCsOf(long entityId, DateTime businessDay) =>
            Ledger.SummariesOf(entityId, businessDay).Where(x => x.RefundPOSId.HasValue && Ledger.IsTBC(x)).ToList();

        private static bool PaidAgainst(StoredTransactionSummary summary) =>
            Ledger.Sales.Any(x => x.TransactionSummaryId == summary.Id && Ledger.Payments.Any(p => p.OnAccountSaleId == x.Id));

        private static bool Check(Func<bool> rule)
        {
            lock (Store.Sync)
            {
                return rule();
            }
        }

        private static DateTime? OldestPaidInOut(long entityId, DateTime afterDate, DateTime businessDay, Func<PettyCashWithReimburseRequest, bool> missing)
        {
            lock (Store.Sync)
            {
                return PaidInOuts.Where(x => x.EntityId == entityId && x.BusinessDay >= afterDate.Date && x.BusinessDay <= businessDay.Date)
                    .Where(missing).Select(x => (DateTime?)x.BusinessDay).Min();
            }
        }
    }
}
