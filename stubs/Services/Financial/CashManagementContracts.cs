// Stand-in for the Financial service tier's cash management contracts (banking, deposits, cashier
// settlement, change fund, finalize day): the members the web application calls or maps.
using System;
using System.Collections.Generic;

namespace Brinofen.Financial.Services.Contracts.Enums
{
    /// <summary>The change fund events; the numbers match the web application's change fund types.</summary>
    public enum ChangeFundType
    {
        Opening = 1,
        Changeover = 2,
        Closing = 3,
        CashManagement = 4,
        Petties = 13
    }
}

namespace Brinofen.Financial.Services.Contracts.QueryServices
{
    using Brinofen.Financial.Services.Contracts.Requests;
    using Brinofen.Financial.Services.Contracts.Responses;

    public interface IBankingQueryService
    {
        /// <summary>The accounts whose usage holds every flag of the type (by its number).</summary>
        IEnumerable<GLAccountResponse> GetGLAccountsByType(long entityId, Enum type);
        BankingResponse GetBankingByEntityAndDate(long entityId, DateTime businessDate);
        IEnumerable<BankingDepositForDispatchResponse> GetBankingDepositsEligibleToBeDispatched(long entityId, DateTime cutoffDate);
        IEnumerable<BankingDepositDispatchedResponse> GetBankingDepositsWithDispatches(long entityId, DateTime businessDay);
        bool ProcessDispatch(IEnumerable<BankingDepositForDispatchRequest> requests);
    }

    public interface IBankingFloatCountQueryService
    {
        /// <summary>The change fund count of the day and type (by its number); a new one where none is stored.</summary>
        BankingFloatCountResponse GetByEntityAndDateAndType(long entityId, DateTime floatDate, Enum type);
    }

    public interface IFloatMovementQueryService
    {
        IEnumerable<FloatMovementResponse> GetFloatMovementByEntityDateType(long entityId, DateTime calendarDate, Enum floatMovementType);
    }

    public interface ITransactionCashDepositQueryService
    {
        IEnumerable<CashDepositResponse> GetCashiers(long entityId, DateTime businessDate);
        IEnumerable<CashDepositResponse> GetOpenAndCloseCashiers(long entityId, DateTime businessDate);
        IEnumerable<FinancialLinkedGroupResponse> GetCashierSummary(long transactionCashCountId);
        IEnumerable<CashierSettlementKPIResponse> GetCashierSettlementKPIs(long entityId, long clerkId, DateTime businessDay, int shiftNumber);
    }

    public interface ITransactionCashCountQueryService
    {
        TransactionCashCountResponse GetById(long transactionCashCountId);
    }
}

namespace Brinofen.Financial.Services.Contracts.CommandServices
{
    using Brinofen.Administration.Services.Contracts.Requests;
    using Brinofen.Financial.Services.Contracts.Requests;
    using Brinofen.Financial.Services.Contracts.Responses;

    public interface IBankingCloseCommandService
    {
        void UpdateBankingCloseAmounts(long entityId, long bankingCloseId, DateTime bankingDate);
        void UpdateBankingCloseAmountsByBusinessDay(long entityId, long bankingCloseId, DateTime bankingDate);
        void SaveDraft(BankingCloseRequest request, BasicUserRequest user);
        bool SaveAndAuthorize(BankingCloseRequest request, BasicUserRequest user);
    }

    public interface IBankingDepositCommandService
    {
        SmartAndNonSmartSafeResponse GetSmartAndNonSmartRecords(long entityId, DateTime bankingDate);
        bool SaveOrUpdate(SmartAndNonSmartSafeRequest request);
        bool Replace(SmartAndNonSmartSafeRequest request);
        long SaveOrUpdateAchDetail(AchDetailRequest request);
        bool DeleteAchDetail(long id, long bankingId);
        IEnumerable<CashierBankingResponse> CreateBanking(long entityId, DateTime bankingDate);
    }

    public interface ITransactionCashDepositCommandService
    {
        void ReleaseCashDeposit(long transactionCashDepositId, long userId);
        bool UpdateCashDepositAmounts(CashDepositRequest request, IEnumerable<FinancialLinkedGroupRequest> financialLinkedGroups, long userId);
        void AuthorizeCashDeposit(long transactionCashDepositId, long userId);
    }

    public interface ITransactionCashCountCommandService
    {
        void SaveOrUpdateChangeFundReceivedDeposits(ChangeFundRequest request);

        /// <summary>Saves and authorises the count; answers the key of the message to show.</summary>
        string SaveOrUpdateChangeFundOpeningChangeoverClosing(ChangeFundRequest request);
    }

    public interface IFloatMovementCommandService
    {
        FloatMovementResponse MarkAsDeleted(FloatMovementRequest request);
    }
}

namespace Brinofen.Financial.Services.Contracts.Requests
{
    using Brinofen.Administration.Services.Contracts.Requests;
    using Brinofen.Financial.Services.Contracts.Enums;

    public class BankingDepositForDispatchRequest
    {
        public long Id { get; set; }
        public bool IsManualCashAmountDispatchedChecked { get; set; }
        public bool IsManualCheckAmountDispatchedChecked { get; set; }
        public string UserName { get; set; }
        public string Comment { get; set; }
    }

    public class BankingCloseRequest
    {
        public long Id { get; set; }
        public long EntityId { get; set; }
        public DateTime BankingDate { get; set; }
        public string Comments { get; set; }
        public decimal? Vouchers { get; set; }
        public decimal? Cheques { get; set; }
        public decimal? Catering { get; set; }
        public decimal? SpecialDeposits { get; set; }
    }

    public class SmartAndNonSmartSafeRequest
    {
        public long BankingDepositId { get; set; }
        public long EntityId { get; set; }
        public DateTime TransactionDate { get; set; }
        public string DepositBagNo { get; set; }
        public decimal TotalDeposit { get; set; }
        public decimal BillsAcceptedBySafe { get; set; }
        public decimal ManualCashDrop { get; set; }
        public decimal ManualCheckDrop { get; set; }
        public BasicUserRequest User { get; set; }
    }

    public class CashDepositRequest
    {
        public long Id { get; set; }
        public decimal CashDepositAmount { get; set; }
        public decimal CheckDepositAmount { get; set; }
        public string ExplainVariance { get; set; }
    }

    public class FinancialLinkedGroupRequest
    {
        public short FinancialGroupId { get; set; }
        public decimal Amount { get; set; }
        public decimal Quantity { get; set; }
    }

    public class TransactionCashCountRequest
    {
        public long EntityId { get; set; }
        public DateTime BusinessDay { get; set; }
        public decimal Registers { get; set; }
        public decimal OtherChangeFund { get; set; }
        public decimal TotalCount { get; set; }
        public decimal Received { get; set; }
        public decimal Deposited { get; set; }
        public long UserId { get; set; }
        public string ClerkName { get; set; }
    }

    public class ChangeFundRequest
    {
        public long FloatCountId { get; set; }
        public ChangeFundType ChangeFundType { get; set; }
        public string Comments { get; set; }
        public TransactionCashCountRequest TransactionCashCount { get; set; }
        public BasicUserRequest Manager { get; set; }
    }

    public class FloatMovementRequest
    {
        public long Id { get; set; }
        public long EntityId { get; set; }
        public DateTime StoreTimestamp { get; set; }
        public BasicUserRequest Manager { get; set; }
    }
}

namespace Brinofen.Financial.Services.Contracts.Responses
{
    using Brinofen.Administration.Services.Contracts.Responses;
    using Brinofen.Financial.Services.Contracts.Enums;


    public class BankingResponse
    {
        public long Id { get; set; }
        public long EntityId { get; set; }
        public DateTime CreateDate { get; set; }
        public bool Completed { get; set; }
        public decimal? ActualDepositTotal { get; set; }
    }

    public class BankingDepositForDispatchResponse
    {
        public long Id { get; set; }
        public long EntityId { get; set; }
        public DateTime CreateDate { get; set; }
        public string BagNumber { get; set; }
        public decimal DepositAmount { get; set; }
        public decimal AutoBillAmount { get; set; }
        public decimal ManualCashAmount { get; set; }
        public bool ManualCashAmountDispatched { get; set; }
        public decimal ManualCheckAmount { get; set; }
        public bool ManualCheckAmountDispatched { get; set; }
        public decimal TotalManualAmount { get; set; }
        public DateTime BusinessDay { get; set; }
        public DateTime TransactionTime { get; set; }
        public string UserName { get; set; }
        public string Comment { get; set; }
    }

    public class BankingDepositDispatchedResponse
    {
        public long Id { get; set; }
        public long EntityId { get; set; }
        public DateTime CreateDate { get; set; }
        public string BagNumber { get; set; }
        public decimal ManualCashAmount { get; set; }
        public decimal ManualCheckAmount { get; set; }
        public decimal TotalManualAmount { get; set; }
        public string Comment { get; set; }
        public string WitnessUserName { get; set; }
        public string UserName { get; set; }
        public DateTime TransactionTime { get; set; }
        public DateTime BusinessDay { get; set; }
        public long DispatchId { get; set; }
    }




    public class CashierSettlementKPIResponse
    {
        public long FinancialGroupID { get; set; }
        public string Description { get; set; }
        public int SortOrder { get; set; }
        public bool Active { get; set; }
        public int Status { get; set; }
        public int FunctionEnum { get; set; }
        public double Quantity { get; set; }
        public double Amount { get; set; }
        public double QuantityPolled { get; set; }
        public double AmountPolled { get; set; }
    }

    /// <summary>A stored change fund count (cash count) with its totals.</summary>
    public class TransactionCashCountResponse
    {
        public long Id { get; set; }
        public long EntityId { get; set; }
        public DateTime BusinessDay { get; set; }
        public decimal Registers { get; set; }
        public decimal OtherChangeFund { get; set; }
        public decimal TotalCount { get; set; }
        public decimal PreviousDayClosingBalance { get; set; }
        public decimal Received { get; set; }
        public decimal Deposited { get; set; }
        public decimal ExpectedBalance { get; set; }
        public decimal Variance { get; set; }
        public long UserId { get; set; }
        public string ClerkName { get; set; }
    }

    public class BankingFloatCountResponse
    {
        public long FloatCountId { get; set; }
        public long EntityId { get; set; }
        public DateTime FloatDate { get; set; }
        public int BankingTypeId { get; set; }
        public bool Authorised { get; set; }
        public string AuthorisedBy1 { get; set; }
        public bool Locked { get; set; }
        public string Comments { get; set; }
        public long UserId { get; set; }
        public bool PreviousTradingDayClosingAuthorized { get; set; }
        public TransactionCashCountResponse TransactionCashCount { get; set; }
    }

    public class FloatMovementResponse
    {
        public long Id { get; set; }
        public long EntityId { get; set; }
        public ChangeFundType FloatMovementType { get; set; }
        public DateTime StoreTimestamp { get; set; }
        public DateTime FloatDate { get; set; }
        public DateTime FloatMovementDate { get; set; }
        public decimal Amount { get; set; }
        public decimal ExpectedAmount { get; set; }
        public decimal RunningTotal { get; set; }
        public decimal Variance { get; set; }
        public long ReferenceId { get; set; }
        public string WitnessName { get; set; }
        public UserResponse Manager { get; set; }
        public UserResponse DeletedByUser { get; set; }
    }

    public class DepositInfoResponse
    {
        public decimal AmountDeposit { get; set; }
        public string BEDEnvelopeNumber { get; set; }
        public string Manager { get; set; }
        public DateTime TransactionDate { get; set; }
        public string BagNo { get; set; }
    }

    public class AchDetailResponse
    {
        public long Id { get; set; }
        public long BankingId { get; set; }
        public decimal Amount { get; set; }
        public string VendorDescription { get; set; }
    }

    /// <summary>An ACH (third-party) detail to save: the web application names it among the responses.</summary>
    public class AchDetailRequest
    {
        public long Id { get; set; }
        public long BankingId { get; set; }
        public decimal Amount { get; set; }
        public string VendorDescription { get; set; }
    }

    public class SmartAndNonSmartSafeResponse
    {
        public long BankingDepositId { get; set; }
        public long BankingId { get; set; }
        public long EntityId { get; set; }
        public string EntityName { get; set; }
        public DateTime TransactionDate { get; set; }
        public decimal TotalCashierDeposit { get; set; }
        public decimal ChangeFundDeposit { get; set; }
        public decimal MoniesToBeDeposited { get; set; }
        public decimal TotalDeposit { get; set; }
        public decimal BillsAcceptedBySafe { get; set; }
        public decimal ManualCashDrop { get; set; }
        public decimal ManualCheckDrop { get; set; }
        public decimal ThirdPartyACH { get; set; }
        public decimal TotalBillsAndDrops { get; set; }
        public bool BankingCompleted { get; set; }
        public bool ShowAutoBillAmount { get; set; }
        public bool ShowManualCashAmount { get; set; }
        public bool ShowManualCheckAmount { get; set; }
        public bool ShowDepositBagNo { get; set; }
        public string DepositBagNo { get; set; }
        public string DepositManager { get; set; }
        public int TotalNumberOfDeposits { get; set; }
        public IEnumerable<CashDepositResponse> CashDeposits { get; set; }
        public IEnumerable<DepositInfoResponse> NonSmartSafeDeposits { get; set; }
        public IEnumerable<AchDetailResponse> AchDetails { get; set; }
    }

    /// <summary>A cashier's line of the day's banking: what the cashier is expected to deposit.</summary>
    public class CashierBankingResponse
    {
        public long TransactionCashDepositId { get; set; }
        public string BankingType { get; set; }
        public decimal ExpectedDeposit { get; set; }
    }
}
