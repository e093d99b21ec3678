// Stand-in for the Financial service tier's banking close queries over the stored banking closes
// (table bankingCloses: EntityId, BusinessDay, IsAuthorised).
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Financial.Services.Contracts.QueryServices;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Stubs;

namespace Brinofen.Financial.Services
{
    public class StoredBankingClose
    {
        public long EntityId { get; set; }
        public DateTime BusinessDay { get; set; }
        public bool IsAuthorised { get; set; }
    }

    public class BankingCloseQueryService : IBankingCloseQueryService
    {
        /// <summary>The authorised banking closes, by entity.</summary>
        public static IEnumerable<StoredBankingClose> Authorised(long entityId)
        {
            lock (Store.Sync)
            {
                return Store.Table<StoredBankingClose>("bankingCloses").Where(x => x.EntityId == entityId && x.IsAuthorised).ToList();
            }
        }

        public DateTime? GetLastAuthorisedBankingCloseDayByEntity(long entityId)
        {
            return Authorised(entityId).Select(x => (DateTime?)x.BusinessDay.Date).Max();
        }

        public DateTime GetDefaultBankingDate(long entityId) => throw new NotImplementedException("issue 7");
        public bool ValidateDayIsFinalized(long entityId, DateTime businessDate) => throw new NotImplementedException("issue 7");
        public DateTime? GetOldestPaidInOutsWithMissingCategories(long entityId, DateTime afterDate, DateTime businessDay) => throw new NotImplementedException("issue 7");
        public DateTime? GetOldestPaidInOutsWithMissingCashier(long entityId, DateTime afterDate, DateTime businessDay) => throw new NotImplementedException("issue 7");
        public DateTime? GetOldestPaidInOutsWithMissingDescription(long entityId, DateTime afterDate, DateTime businessDay) => throw new NotImplementedException("issue 7");
        public bool ValidateCashiersAreNotOpen(long entityId, DateTime bankingDate) => throw new NotImplementedException("issue 7");
        public bool ValidateCashiersAreAuthorized(long entityId, DateTime bankingDate) => throw new NotImplementedException("issue 7");
        public bool ValidateBankingDepositExists(long entityId, DateTime businessDay) => throw new NotImplementedException("issue 7");
        public BankingCloseResponse UpdateAndGetBankingClose(long entityId, DateTime bankingDate) => throw new NotImplementedException("issue 7");
        public BankingCloseResponse GetBankingClose(long entityId, DateTime bankingDate) => throw new NotImplementedException("issue 7");
        public decimal GetThirdPartyTax(long entityId, DateTime bankingDate) => throw new NotImplementedException("issue 7");
        public IEnumerable<FinancialLinkedGroupResponse> GetFinancialLinkedGroupsForBankingClose(long entityId, long bankingCloseId) => throw new NotImplementedException("issue 7");
        public IEnumerable<FinancialLinkedGroupResponse> GetFinancialLinkedGroupsForDailySummary(long entityId, DateTime businessDate) => throw new NotImplementedException("issue 7");
        public IEnumerable<CashDepositResponse> GetCashierSummary(long entityId, DateTime bankingDate) => throw new NotImplementedException("issue 7");
        public bool ValidatePaidInOutsHaveCategories(long entityId, DateTime bankingDate) => throw new NotImplementedException("issue 7");
        public bool ValidatePaidInOutsHaveDescription(long entityId, DateTime bankingDate) => throw new NotImplementedException("issue 7");
        public bool ValidatePaidInOutsHaveCashiers(long entityId, DateTime bankingDate) => throw new NotImplementedException("issue 7");
        public bool ValidateDepositAmountsMatchExpected(long entityId, DateTime bankingDate) => throw new NotImplementedException("issue 7");
        public bool ValidateChangeFundIsAuthorized(long entityId, DateTime bankingDate) => throw new NotImplementedException("issue 7");
        public bool ValidateTBCOutsideSalesHaveBeenLinkedToCustomers(long entityId, DateTime bankingDate) => throw new NotImplementedException("issue 7");
        public bool ValidateCollectedSalesHaveBeenLinkedToCustomers(long entityId, DateTime bankingDate) => throw new NotImplementedException("issue 7");
        public bool ValidateDayIsNotAlreadyAuthorized(long entityId, DateTime bankingDate) => throw new NotImplementedException("issue 7");
        public bool ValidateNoRefundTBCsExistThatCannotBeRemoved(long entityId, DateTime bankingDate) => throw new NotImplementedException("issue 7");
        public void RemoveRefundsThatCanBeRemoved(long entityId, DateTime bankingDate) => throw new NotImplementedException("issue 7");
        public IEnumerable<DateTime> GetUnFinalizedDaysByDateRange(EndOfMonthApiAttributesRequest request) => throw new NotImplementedException("issue 10");
    }
}
