// Stand-in for the Financial service tier's end-of-month contracts (period close, status checks,
// templates and the external utility and supplier invoice checks): the members the web
// application calls or maps.
namespace Brinofen.Financial.Services.Contracts.QueryServices
{
    using System;
    using System.Collections.Generic;
    using Brinofen.Financial.Services.Contracts.Responses;

    public interface IPeriodCloseQueryService
    {
        /// <summary>The entity's oldest period not closed: the month after its latest closed one.</summary>
        DateTime GetLatestPeriodCloseMonthForEntity(long entityId);
    }

    public interface IEndOfMonthTemplateQueryService
    {
        EndOfMonthTemplateResponse GetEntityTemplate(long entityId);
        IEnumerable<EndOfMonthTemplateResponse> GetAllTemplates();
        IEnumerable<EndOfMonthSectionResponse> GetAllEndOfMonthSections();
    }

    public interface IEndOfMonthStatusCheckQueryService
    {
        EndOfMonthStatusCheckResponse GetOrInsertEndOfMonthStatusCheckEntityApplicablePeriod(long entityId, DateTime applicablePeriod);
        EndOfMonthCFAUtilityResponse GetUtilityThresholds(long entityId, string storeNumber, DateTime applicablePeriod, long userId);
        IEnumerable<EndOfMonthStatusCheckUtilityThresholdResponse> GetUtilityThresholdReasons(long entityId, long endOfMonthStatusCheckId);
        EndOfMonthCFASupplierInvoiceResponse GetSupplierInvoices(long entityId, string storeNumber, DateTime applicablePeriod, long userId);
        IEnumerable<EndOfMonthStatusCheckExpenseResponse> GetUnpaidExpenses(long entityId, long endOfMonthStatusCheckId);
        IEnumerable<EndOfMonthStatusCheckExpenseResponse> GetTransferExpenses(long entityId, long endOfMonthStatusCheckId);
        IEnumerable<EndOfMonthStatusCheckAccrualsAndReversalsResponse> GetAccrualsAndReversals(long entityId, long endOfMonthStatusCheckId);
    }
}

namespace Brinofen.Financial.Services.Contracts.CommandServices
{
    using System.Collections.Generic;
    using Brinofen.Financial.Services.Contracts.Requests;
    using Brinofen.Financial.Services.Contracts.Responses;

    /// <summary>The web application takes this service but calls none of its members.</summary>
    public interface IPeriodCloseCommandService
    {
    }

    public interface IEndOfMonthTemplateCommandService
    {
        void UpdateOrInsertTemplate(EndOfMonthTemplateRequest request);
    }

    public interface IEndOfMonthStatusCheckCommandService
    {
        /// <summary>Closes the request's period for its entity; answers the id of the period close.</summary>
        int MarkMonthEnd(EndOfMonthApiAttributesRequest request);
        void UpdateGiveawaysStatusCheck(EndOfMonthApiAttributesRequest request);
        void UpdateSupplierInvoiceStatusCheck(EndOfMonthApiAttributesRequest request);
        void UpdateWageAccrual(decimal amount, bool complete, EndOfMonthApiAttributesRequest request);
        void UpdateCommentsStatusCheck(string comment, bool complete, long userId, EndOfMonthApiAttributesRequest request);
        void UpdateRefillsStatusCheck(short refill, bool complete, EndOfMonthApiAttributesRequest request);
        void UpdateExpenseUnpaidStatusCheck(EndOfMonthApiAttributesRequest request);
        void UpdateExpenseTransferStatusCheck(EndOfMonthApiAttributesRequest request);
        void UpdateExpense(EndOfMonthApiAttributesRequest request, EndOfMonthStatusCheckExpenseResponse expense);
        void DeleteExpense(EndOfMonthApiAttributesRequest request, long expenseId);
        void UpdateReportsStatusCheck(EndOfMonthApiAttributesRequest request);
        void UpdateUtilityThresholds(EndOfMonthApiAttributesRequest request, bool complete, IEnumerable<EndOfMonthStatusCheckUtilityThresholdResponse> thresholds);
        void UpdateAccrualsAndReversals(EndOfMonthApiAttributesRequest request, EndOfMonthStatusCheckAccrualsAndReversalsResponse rule);
        void UpdateAccrualsAndReversalsStatusCheck(EndOfMonthApiAttributesRequest request);
        void DeleteAccrualsAndReversals(EndOfMonthApiAttributesRequest request, long ruleId);
    }
}

namespace Brinofen.Financial.Services.Contracts.Requests
{
    using System;
    using System.Collections.Generic;

    public class EndOfMonthApiAttributesRequest
    {
        public long EndOfMonthStatusCheckId { get; set; }
        public long EntityId { get; set; }
        public string StoreNumber { get; set; }
        public DateTime ApplicablePeriod { get; set; }
        public string Question { get; set; }
        public long UserId { get; set; }
        public string UserGuid { get; set; }
        public string Comments { get; set; }
    }

    public class EndOfMonthTemplateRequest
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public int? ZoneId { get; set; }
        public List<EndOfMonthSectionRequest> Sections { get; set; }
    }

    public class EndOfMonthSectionRequest
    {
        public long EndOfMonthSectionId { get; set; }
        public int SectionOrder { get; set; }
    }
}

namespace Brinofen.Financial.Services.Contracts.Responses
{
    using System;
    using System.Collections.Generic;

    public class EndOfMonthTemplateResponse
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public int? ZoneId { get; set; }
        public string ZoneName { get; set; }
        public List<EndOfMonthSectionResponse> Sections { get; set; }
    }

    public class EndOfMonthSectionResponse
    {
        public long EndOfMonthSectionId { get; set; }
        public long EndOfMonthTemplateId { get; set; }
        public string EndOfMonthTemplateName { get; set; }
        public string EOMSectionKey { get; set; }
        public string EOMNameTranslationToken { get; set; }
        public string EOMPassedTranslationToken { get; set; }
        public string EOMNotPassedTranslationToken { get; set; }
        public string EOMExternalDataWebService { get; set; }
        public string EOMMMSPageURL { get; set; }
        public string EOMMobilePageLinkURL { get; set; }
        public int SectionOrder { get; set; }
    }

    public class EndOfMonthStatusCheckResponse
    {
        public long Id { get; set; }
        public long EntityId { get; set; }
        public DateTime ApplicablePeriod { get; set; }
        public bool StockCountApplyStatus { get; set; }
        public bool DayFinalizeStatus { get; set; }
        public bool ExpenseTransferStatus { get; set; }
        public bool ExpenseUnpaidStatus { get; set; }
        public bool GiveawaysStatus { get; set; }
        public bool SupplierInvoiceStatus { get; set; }
        public bool UtilityThresholdStatus { get; set; }
        public bool WageAccrualStatus { get; set; }
        public decimal WageAccrualAmount { get; set; }
        public DateTime AccrualPeriodStartDate { get; set; }
        public DateTime AccrualPeriodEndDate { get; set; }
        public int AccrualPeriodDays { get; set; }
        public bool ReportsStatus { get; set; }
        public bool AccrualsAndReversalsStatus { get; set; }
        public string Comments { get; set; }
        public bool CommentsStatus { get; set; }
        public string CommentsLastEditedByUserName { get; set; }
        public short Refills { get; set; }
        public bool RefillsStatus { get; set; }
    }

    public class EndOfMonthStatusCheckExpenseResponse
    {
        public long Id { get; set; }
        public long EndOfMonthStatusCheckId { get; set; }
        public string ExpenseCategoryGLAccountCode { get; set; }
        public string Comments { get; set; }
        public decimal Amount { get; set; }
        public long? TransferToStoreEntityId { get; set; }
        public string CategoryDisplay { get; set; }
        public string TransferToStoreDisplay { get; set; }
    }

    public class EndOfMonthStatusCheckUtilityThresholdResponse
    {
        public long Id { get; set; }
        public long ExternalIdentifier { get; set; }
        public string Reason { get; set; }
        public bool AllowAccrual { get; set; }
        public decimal? AccrualAmount { get; set; }
        public string NoPaymentReason { get; set; }
    }

    public class EndOfMonthStatusCheckAccrualsAndReversalsResponse
    {
        public long Id { get; set; }
        public long EndOfMonthStatusCheckId { get; set; }
        public string Action { get; set; }
        public string Measure { get; set; }
        public decimal Amount { get; set; }
        public string AccrualCategoryGLAccountCode { get; set; }
        public string CategoryDisplay { get; set; }
        public bool ShowNextMonth { get; set; }
    }

    public class EndOfMonthCFAUtilityResponse
    {
        public string status { get; set; }
        public bool webserviceError { get; set; }
        public EndOfMonthCFAUtilityThresholdWarningResponse[] utilitiesAboveThreshold { get; set; }
    }

    public class EndOfMonthCFAUtilityThresholdWarningResponse
    {
        public long accountNumber { get; set; }
        public long glAccountTokenId { get; set; }
        public string name { get; set; }
        public decimal amount { get; set; }
        public string uiMessage { get; set; }
        public bool allowAccrual { get; set; }
    }

    public class EndOfMonthCFASupplierInvoiceResponse
    {
        public string status { get; set; }
        public bool webserviceError { get; set; }
        public EndOfMonthCFAUnpaidInvoiceResponse[] unpaidInvoices { get; set; }
    }

    public class EndOfMonthCFAUnpaidInvoiceResponse
    {
        public string invoiceNumber { get; set; }
        public long? checkId { get; set; }
        public DateTime businessPeriod { get; set; }
        public string description { get; set; }
        public DateTime invoiceDate { get; set; }
        public decimal checkAmount { get; set; }
        public string vendor { get; set; }
    }
}
