// Stand-in for the Financial service tier's customer sales contracts: to-be-collected and outside
// sales, collected sales and the invoices they pay.
using System;
using System.Collections.Generic;

namespace Brinofen.Financial.Services.Contracts.QueryServices
{
    using Brinofen.Financial.Services.Contracts.Responses;

    public interface ICustomerSalesQueryService
    {
        IEnumerable<CustomerSalesTBCOutsideSalesResponse> GetTBCOutsideSalesTransactionSummary(long entityId, DateTime businessDay);
        DateTime? GetOldestTBCsWithNoCustomer(long entityId, DateTime startDate, DateTime endDate);
        IEnumerable<CollectedSalesResponse> GetCollectedSales(long entityId, DateTime businessDay);
        CollectedSalesResponse GetCollectedSale(long entityId, long transactionControlInfoId);
        IEnumerable<CollectedSalePaymentResponse> GetCollectedSalePayments(long entityId, long transactionControlInfoId);
        IEnumerable<CollectedSaleInvoiceResponse> GetOpenInvoicesByCustomer(long entityId, DateTime businessDay, long customerId);
        IEnumerable<CollectedSaleInvoiceResponse> GetCollectedSaleHistory(long entityId, long transactionControlInfoId);
    }
}

namespace Brinofen.Financial.Services.Contracts.CommandServices
{
    using Brinofen.Financial.Services.Contracts.Requests;

    public interface ICustomerSalesCommandService
    {
        void UpdateTBCOutsideSale(long entityId, long userId, TBCOutsideSaleRequest request);
        void QueueExports(long entityId, long userId, string userName, DateTime businessDay);
        bool DeleteTBCOutsideSale(long entityId, long userId, long? onAccountSaleId);
        bool SaveInvoices(long userId, DateTime businessDay, long transactionControlInfoId, decimal collectedSaleBalance, IEnumerable<CollectedSaleInvoiceRequest> invoices);
        bool SaveInvoicesWithCreditOrPaidOut(long entityId, long customerId, long userId, DateTime businessDay, long transactionControlInfoId, IEnumerable<CollectedSaleInvoiceRequest> invoices, decimal collectedSaleBalance, bool isCredit, bool isPaidOut);
        bool ReverseCollectedSale(long userId, long customerId, long transactionControlInfoId, IEnumerable<CollectedSaleInvoiceRequest> invoices);
        bool ReverseCredit(long userId, long customerId, long transactionControlInfoId, CollectedSaleInvoiceRequest invoice);
    }
}

namespace Brinofen.Financial.Services.Contracts.Requests
{
    public class TBCOutsideSaleRequest
    {
        public long TransactionSummaryId { get; set; }
        public long? OnAccountSaleId { get; set; }
        public long? PreviousCustomerId { get; set; }
        public long CustomerId { get; set; }
        public string InvoiceNumber { get; set; }
        public string Description { get; set; }
        public int? Type { get; set; }
    }

    public class CollectedSaleInvoiceRequest
    {
        public long OnAccountSaleId { get; set; }
        public long CustomerId { get; set; }
        public decimal AppliedAmount { get; set; }
        public string CheckNumber { get; set; }
        public string Type { get; set; }
        public long TransactionPettyCashId { get; set; }
    }
}

namespace Brinofen.Financial.Services.Contracts.Responses
{
    public class CustomerSalesTBCOutsideSalesResponse
    {
        public long TransactionSummaryId { get; set; }
        public string CustomerName { get; set; }
        public string InvoiceNumber { get; set; }
        public string Destination { get; set; }
        public long POSTransactionID { get; set; }
        public string Description { get; set; }
        public decimal GrossSales { get; set; }
        public decimal SalesTax { get; set; }
        public bool TaxExempt { get; set; }
        public string Cashier { get; set; }
        public long ShiftNumber { get; set; }
        public string TenderType { get; set; }
        public long? RefundPOSId { get; set; }
        public decimal? PaymentAmount { get; set; }
        public long? OnAccountSaleId { get; set; }
        public int? OnAccountSaleType { get; set; }
        public int CustomerStatus { get; set; }
        public bool Paid { get; set; }
        public bool UnCollectedFlag { get; set; }
        public int? CreditAppliedFlag { get; set; }
        public int CollectedSaleAppliedFlag { get; set; }
        public bool IsDayFinalized { get; set; }
    }

    public class CollectedSalesResponse
    {
        public long TransactionControlInfoId { get; set; }
        public DateTime BusinessDay { get; set; }
        public string ClerkName { get; set; }
        public long CurrentShiftNumber { get; set; }
        public string OtherInfo3 { get; set; }
        public DateTime TransactionDate { get; set; }
        public decimal ControlInfoAmount { get; set; }
        public decimal AppliedAmount { get; set; }
        public decimal BalanceAmount { get; set; }
        public string InvoiceNumber { get; set; }
        public string Description { get; set; }
        public string AccountName { get; set; }
        public string ControlInfo { get; set; }
        public string CustomerList { get; set; }
    }

    public class CollectedSalePaymentResponse
    {
        public long OnAccountSalePaymentId { get; set; }
        public long OnAccountSaleId { get; set; }
        public long CustomerId { get; set; }
        public decimal AppliedAmount { get; set; }
        public string CheckNumber { get; set; }
        public bool? CreditAppliedFlag { get; set; }
        public bool IsDeposit { get; set; }
    }

    public class CollectedSaleInvoiceResponse
    {
        public long OnAccountSaleId { get; set; }
        public string Description { get; set; }
        public long EntityId { get; set; }
        public string InvoiceNumber { get; set; }
        public long CustomerId { get; set; }
        public decimal TotalAppliedAmount { get; set; }
        public long TransactionSummaryId { get; set; }
        public string ClerkIDName { get; set; }
        public decimal GrossSales { get; set; }
        public DateTime TransactionDate { get; set; }
        public long POSTransactionId { get; set; }
        public DateTime BusinessDay { get; set; }
        public string CustomerName { get; set; }
        public decimal OnAccountBalance { get; set; }
        public decimal AppliedAmount { get; set; }
        public bool AppliedToPayment { get; set; }
        public string CheckNumber { get; set; }
        public string Type { get; set; }
        public long TransactionPettyCashId { get; set; }
        public long ShiftNumber { get; set; }
    }
}
