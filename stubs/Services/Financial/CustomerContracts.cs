// Stand-in for the Financial service tier's customer contracts: on-account customers, their sales
// and their balance events.
using System;
using System.Collections.Generic;

namespace Brinofen.Financial.Services.Contracts.QueryServices
{
    using Brinofen.Financial.Services.Contracts.Responses;

    public interface ICustomerQueryService
    {
        IEnumerable<CustomerResponse> GetCustomersByEntity(long entityId);
        CustomerResponse GetCustomerById(long entityId, long id);
        IEnumerable<CustomerSaleResponse> GetCustomerSales(long entityId, long customerId);
        IEnumerable<CustomerOnAccountBalanceEventResponse> GetAllCustomerCreditEvents(long customerId);
    }
}

namespace Brinofen.Financial.Services.Contracts.CommandServices
{
    using Brinofen.Financial.Services.Contracts.Requests;

    public interface ICustomerCommandService
    {
        long SaveCustomer(CustomerRequest request, long userId);
        void UpdateCustomer(CustomerRequest request, long userId);
        bool UpdateUncollectible(long entityId, long userId, long customerId, long onAccountSaleId, bool uncollectible, decimal amount);

        /// <summary>Posts the credit; answers the customer's new balance.</summary>
        string UpdateCustomerCredit(CustomerOnAccountBalanceEventRequest request, long userId);
    }
}

namespace Brinofen.Financial.Services.Contracts.Requests
{
    public class CustomerRequest
    {
        public long? Id { get; set; }
        public long EntityId { get; set; }
        public bool Active { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string AccountName { get; set; }
        public string FaxNumber { get; set; }
        public CustomerDetailRequest Detail { get; set; }
        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public string Street3 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string Country { get; set; }
    }

    public class CustomerDetailRequest
    {
        public string MailingAddress1 { get; set; }
        public string MailingAddress2 { get; set; }
        public string MailingAddress3 { get; set; }
        public string MailingCity { get; set; }
        public string MailingState { get; set; }
        public string MailingZipCode { get; set; }
        public string MailingCountry { get; set; }
        public string OrganizationName { get; set; }
        public string Notes { get; set; }
    }

    public class CustomerOnAccountBalanceEventRequest
    {
        public decimal AppliedAmount { get; set; }
        public DateTime EventTimestamp { get; set; }
        public string Comments { get; set; }
        public decimal PreviousCustomerBalance { get; set; }
        public decimal NewCustomerBalance { get; set; }
        public long CustomerId { get; set; }
        public int CreditAdjustmentReason { get; set; }
    }
}

namespace Brinofen.Financial.Services.Contracts.Responses
{
    public class CustomerResponse
    {
        public long Id { get; set; }
        public long EntityId { get; set; }
        public bool Active { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string AccountName { get; set; }
        public string FaxNumber { get; set; }
        public CustomerDetailResponse Detail { get; set; }
        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public string Street3 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string Country { get; set; }
        public double AccountBalance { get; set; }
    }

    public class CustomerDetailResponse
    {
        public string MailingAddress1 { get; set; }
        public string MailingAddress2 { get; set; }
        public string MailingAddress3 { get; set; }
        public string MailingCity { get; set; }
        public string MailingState { get; set; }
        public string MailingZipCode { get; set; }
        public string MailingCountry { get; set; }
        public string OrganizationName { get; set; }
        public string Notes { get; set; }
    }

    public class CustomerSaleResponse
    {
        public long OnAccountSaleId { get; set; }
        public long EntityId { get; set; }
        public long TransactionSummaryID { get; set; }
        public DateTime BusinessDay { get; set; }
        public DateTime TransactionDate { get; set; }
        public string DestinationName { get; set; }
        public long POSTransactionID { get; set; }
        public string ClerkIDName { get; set; }
        public decimal? GrossSales { get; set; }
        public decimal? Tendered { get; set; }
        public DateTime? PaidInFullTimestamp { get; set; }
        public string InvoiceNumber { get; set; }
        public bool? Paid { get; set; }
        public bool? UncollectedFlag { get; set; }
        public DateTime? UncollectibleTimestamp { get; set; }
        public long? OnAccountSalePaymentId { get; set; }
        public string PaymentType { get; set; }
        public decimal? PaymentAmount { get; set; }
        public long? TransactionPaymentID { get; set; }
        public string PaymentDescription { get; set; }
    }

    public class CustomerOnAccountBalanceEventResponse
    {
        public decimal AppliedAmount { get; set; }
        public DateTime EventTimestamp { get; set; }
        public string Comments { get; set; }
        public decimal PreviousCustomerBalance { get; set; }
        public decimal NewCustomerBalance { get; set; }
        public long CustomerId { get; set; }
        public int CreditAdjustmentReason { get; set; }
    }
}
