// Stand-in for the Financial service tier's banking close (finalize day) query service contract.
using System;
using System.Collections.Generic;

namespace Brinofen.Financial.Services.Contracts.QueryServices
{
    using Brinofen.Financial.Services.Contracts.Requests;
    using Brinofen.Financial.Services.Contracts.Responses;

    public interface IBankingCloseQueryService
    {
        DateTime GetDefaultBankingDate(long entityId);
        DateTime? GetLastAuthorisedBankingCloseDayByEntity(long entityId);
        bool ValidateDayIsFinalized(long entityId, DateTime businessDay);
        DateTime? GetOldestPaidInOutsWithMissingCategories(long entityId, DateTime afterDate, DateTime businessDay);
        DateTime? GetOldestPaidInOutsWithMissingCashier(long entityId, DateTime afterDate, DateTime businessDay);
        DateTime? GetOldestPaidInOutsWithMissingDescription(long entityId, DateTime afterDate, DateTime businessDay);
        BankingCloseResponse UpdateAndGetBankingClose(long entityId, DateTime bankingDate);
        BankingCloseResponse GetBankingClose(long entityId, DateTime bankingDate);
        decimal GetThirdPartyTax(long entityId, DateTime bankingDate);
        IEnumerable<FinancialLinkedGroupResponse> GetFinancialLinkedGroupsForBankingClose(long entityId, long bankingCloseId);
        IEnumerable<FinancialLinkedGroupResponse> GetFinancialLinkedGroupsForDailySummary(long entityId, DateTime businessDate);
        IEnumerable<CashDepositResponse> GetCashierSummary(long entityId, DateTime bankingDate);
        bool ValidateCashiersAreNotOpen(long entityId, DateTime businessDay);
        bool ValidateCashiersAreAuthorized(long entityId, DateTime businessDay);
        bool ValidateBankingDepositExists(long entityId, DateTime businessDay);
        bool ValidatePaidInOutsHaveCategories(long entityId, DateTime businessDay);
        bool ValidatePaidInOutsHaveDescription(long entityId, DateTime businessDay);
        bool ValidatePaidInOutsHaveCashiers(long entityId, DateTime businessDay);
        bool ValidateDepositAmountsMatchExpected(long entityId, DateTime businessDay);
        bool ValidateChangeFundIsAuthorized(long entityId, DateTime businessDay);
        bool ValidateTBCOutsideSalesHaveBeenLinkedToCustomers(long entityId, DateTime businessDay);
        bool ValidateCollectedSalesHaveBeenLinkedToCustomers(long entityId, DateTime businessDay);
        bool ValidateDayIsNotAlreadyAuthorized(long entityId, DateTime businessDay);
        bool ValidateNoRefundTBCsExistThatCannotBeRemoved(long entityId, DateTime businessDay);
        void RemoveRefundsThatCanBeRemoved(long entityId, DateTime businessDay);
        IEnumerable<DateTime> GetUnFinalizedDaysByDateRange(EndOfMonthApiAttributesRequest request);
    }
}
