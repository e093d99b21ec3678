// Stand-in for the Financial service tier's banking close queries over the stored banking closes
// (a day is finalized when its banking close is authorised).
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Financial.Services.Contracts.QueryServices;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Stubs;

namespace Brinofen.Financial.Services
{
    public class BankingCloseQueryService : IBankingCloseQueryService
    {
        public BankingCloseResponse GetBankingClose(long entityId, DateTime bankingDate)
        {
            throw new NotImplementedException("issue 7");
        }

        public BankingCloseResponse UpdateAndGetBankingClose(long entityId, DateTime bankingDate)
        {
            throw new NotImplementedException("issue 7");
        }

        public decimal GetThirdPartyTax(long entityId, DateTime bankingDate)
        {
            throw new NotImplementedException("issue 7");
        }

        public IEnumerable<FinancialLinkedGroupResponse> GetFinancialLinkedGroupsForBankingClose(long entityId, long bankingCloseId)
        {
            throw new NotImplementedException("issue 7");
        }

        public IEnumerable<FinancialLinkedGroupResponse> GetFinancialLinkedGroupsForDailySummary(long entityId, DateTime businessDate)
        {
            throw new NotImplementedException("issue 7");
        }

        public IEnumerable<CashDepositResponse> GetCashierSummary(long entityId, DateTime bankingDate)
        {
            throw new NotImplementedException("issue 7");
        }

        public DateTime GetDefaultBankingDate(long entityId)
        {
            throw new NotImplementedException("issue 7");
        }

        public DateTime? GetLastAuthorisedBankingCloseDayByEntity(long entityId)
        {
            return AuthorisedDays(entityId).Select(x => (DateTime?)x).Max();
        }

        /// <summary>The business days of the entity whose banking close is authorised.</summary>
        public static List<DateTime> AuthorisedDays(long entityId)
        {
            lock (Store.Sync)
            {
                return Store.Table<BankingCloseResponse>("bankingCloses").Where(x => x.EntityId == entityId && x.Authorised)
                    .Select(x => x.BankingDate.Date).ToList();
            }
        }

        public DateTime? GetOldestPaidInOutsWithMissingCategories(long entityId, DateTime afterDate, DateTime businessDay)
        {
            throw new NotImplementedException("issue 7");
        }

        public DateTime? GetOldestPaidInOutsWithMissingCashier(long entityId, DateTime afterDate, DateTime businessDay)
        {
            throw new NotImplementedException("issue 7");
        }

        public DateTime? GetOldestPaidInOutsWithMissingDescription(long entityId, DateTime afterDate, DateTime businessDay)
        {
            throw new NotImplementedException("issue 7");
        }

        public bool ValidateCashiersAreNotOpen(long entityId, DateTime bankingDate)
        {
            throw new NotImplementedException("issue 7");
        }

        public bool ValidateCashiersAreAuthorized(long entityId, DateTime bankingDate)
        {
            throw new NotImplementedException("issue 7");
        }

        public bool ValidatePaidInOutsHaveCategories(long entityId, DateTime bankingDate)
        {
            throw new NotImplementedException("issue 7");
        }

        public bool ValidatePaidInOutsHaveDescription(long entityId, DateTime bankingDate)
        {
            throw new NotImplementedException("issue 7");
        }

        public bool ValidatePaidInOutsHaveCashiers(long entityId, DateTime bankingDate)
        {
            throw new NotImplementedException("issue 7");
        }

        public bool ValidateDepositAmountsMatchExpected(long entityId, DateTime bankingDate)
        {
            throw new NotImplementedException("issue 7");
        }

        public bool ValidateChangeFundIsAuthorized(long entityId, DateTime bankingDate)
        {
            throw new NotImplementedException("issue 7");
        }

        public bool ValidateTBCOutsideSalesHaveBeenLinkedToCustomers(long entityId, DateTime bankingDate)
        {
            throw new NotImplementedException("issue 7");
        }

        public bool ValidateCollectedSalesHaveBeenLinkedToCustomers(long entityId, DateTime bankingDate)
        {
            throw new NotImplementedException("issue 7");
        }

        public bool ValidateDayIsNotAlreadyAuthorized(long entityId, DateTime bankingDate)
        {
            throw new NotImplementedException("issue 7");
        }

        public bool ValidateNoRefundTBCsExistThatCannotBeRemoved(long entityId, DateTime bankingDate)
        {
            throw new NotImplementedException("issue 7");
        }

        public void RemoveRefundsThatCanBeRemoved(long entityId, DateTime bankingDate)
        {
            throw new NotImplementedException("issue 7");
        }

        public bool ValidateDayIsFinalized(long entityId, DateTime businessDay)
        {
            throw new NotImplementedException("issue 7");
        }

        public bool ValidateBankingDepositExists(long entityId, DateTime businessDay)
        {
            throw new NotImplementedException("issue 7");
        }

        public IEnumerable<DateTime> GetUnFinalizedDaysByDateRange(EndOfMonthApiAttributesRequest request)
        {
            var start = new DateTime(request.ApplicablePeriod.Year, request.ApplicablePeriod.Month, 1);
            var end = new[] { start.AddMonths(1).AddDays(-1), DateTime.Today }.Min();
            lock (Store.Sync)
            {
                var finalized = new HashSet<DateTime>(Store.Table<BankingCloseResponse>("bankingCloses")
                    .Where(x => x.EntityId == request.EntityId && x.Authorised).Select(x => x.BankingDate.Date));
                return Enumerable.Range(0, Math.Max(0, (end - start).Days + 1)).Select(x => start.AddDays(x))
                    .Where(x => !finalized.Contains(x)).ToList();
            }
        }
    }
}
