// Stand-in for the Financial service tier's banking close query contract.
using System;
using System.Collections.Generic;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;

namespace Brinofen.Financial.Services.Contracts.QueryServices
{
    public interface IBankingCloseQueryService
    {
        BankingCloseResponse GetBankingClose(long entityId, DateTime bankingDate);
        BankingCloseResponse UpdateAndGetBankingClose(long entityId, DateTime bankingDate);
        decimal GetThirdPartyTax(long entityId, DateTime bankingDate);
        IEnumerable<FinancialLinkedGroupResponse> GetFinancialLinkedGroupsForBankingClose(long entityId, long bankingCloseId);
        IEnumerable<FinancialLinkedGroupResponse> GetFinancialLinkedGroupsForDailySummary(long entityId, DateTime businessDate);
        IEnumerable<CashDepositResponse> GetCashierSummary(long entityId, DateTime bankingDate);
        DateTime GetDefaultBankingDate(long entityId);
        DateTime? GetLastAuthorisedBankingCloseDayByEntity(long entityId);
        DateTime? GetOldestPaidInOutsWithMissingCategories(long entityId, DateTime afterDate, DateTime businessDay);
        DateTime? GetOldestPaidInOutsWithMissingCashier(long entityId, DateTime afterDate, DateTime businessDay);
        DateTime? GetOldestPaidInOutsWithMissingDescription(long entityId, DateTime afterDate, DateTime businessDay);
        bool ValidateCashiersAreNotOpen(long entityId, DateTime bankingDate);
        bool ValidateCashiersAreAuthorized(long entityId, DateTime bankingDate);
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
        bool ValidateDayIsFinalized(long entityId, DateTime businessDay);
        bool ValidateBankingDepositExists(long entityId, DateTime businessDay);

        /// <summary>The days of the request's applicable period, up to today, whose banking close is not authorised.</summary>
        IEnumerable<DateTime> GetUnFinalizedDaysByDateRange(EndOfMonthApiAttributesRequest request);
    }
}
