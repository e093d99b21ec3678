// Stand-in for the Financial service tier's banking close queries: every member the web
// application calls (issues 7, 8, 9 and 10).
using System;
using System.Collections.Generic;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;

namespace Brinofen.Financial.Services.Contracts.QueryServices
{
    public interface IBankingCloseQueryService
    {
        /// <summary>The latest business day of the entity whose banking close is authorised, else null.</summary>
        DateTime? GetLastAuthorisedBankingCloseDayByEntity(long entityId);

        DateTime GetDefaultBankingDate(long entityId);
        bool ValidateDayIsFinalized(long entityId, DateTime businessDate);
        DateTime? GetOldestPaidInOutsWithMissingCategories(long entityId, DateTime afterDate, DateTime businessDay);
        DateTime? GetOldestPaidInOutsWithMissingCashier(long entityId, DateTime afterDate, DateTime businessDay);
        DateTime? GetOldestPaidInOutsWithMissingDescription(long entityId, DateTime afterDate, DateTime businessDay);
        bool ValidateCashiersAreNotOpen(long entityId, DateTime bankingDate);
        bool ValidateCashiersAreAuthorized(long entityId, DateTime bankingDate);
        bool ValidateBankingDepositExists(long entityId, DateTime businessDay);
        BankingCloseResponse UpdateAndGetBankingClose(long entityId, DateTime bankingDate);
        BankingCloseResponse GetBankingClose(long entityId, DateTime bankingDate);
        decimal GetThirdPartyTax(long entityId, DateTime bankingDate);
        IEnumerable<FinancialLinkedGroupResponse> GetFinancialLinkedGroupsForBankingClose(long entityId, long bankingCloseId);
        IEnumerable<FinancialLinkedGroupResponse> GetFinancialLinkedGroupsForDailySummary(long entityId, DateTime businessDate);
        IEnumerable<CashDepositResponse> GetCashierSummary(long entityId, DateTime bankingDate);
        bool ValidatePaidInOutsHaveCategories(long entityId, DateTime bankingDate);
        bool ValidatePaidInOutsHaveDescription(long entityId, DateTime bankingDate);
        bool ValidatePaidInOutsHaveCashiers(long entityId, DateTime bankingDate);
        bool ValidateDepositAmountsMatchExpected(long entityId, DateTime bankingDate);
        bool ValidateChangeFundIsAuthorized(long entityId, DateTime bankingDate);
        bool ValidateTBCOutsideSalesHaveBeenLinkedToCustomers(long entityId, DateTime bankingDate);
        bool ValidateCollectedSalesHaveBeenLinkedToCustomers(long entityId, DateTime bankingDate);
        bool ValidateDayIsNotAlreadyAuthorized(long entityId, DateTime bankingDate);
        bool ValidateNoRefundTBCsExistThatCannotBeRemoved(long entityId, DateTime bankingDate);
        void RemoveRefundsThatCanBeRemoved(long entityId, DateTime bankingDate);
        IEnumerable<DateTime> GetUnFinalizedDaysByDateRange(EndOfMonthApiAttributesRequest request);
    }
}
