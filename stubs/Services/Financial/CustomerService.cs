// Stand-in for the Financial service tier's customer services over the stored customers, POS sales
// ("transactionSummaries"), sales on account, allocations and credit events; balances are computed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Brinofen.Financial.Services.Contracts.CommandServices;
using Brinofen.Financial.Services.Contracts.QueryServices;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Stubs;
using Newtonsoft.Json.Linq;

namespace Brinofen.Financial.Services
{
    /// <summary>A POS sale tendered to be collected (TBC) or sold outside, as the POS reported it.</summary>
    public class StoredTransactionSummary
    {
        public long Id { get; set; }
        public long EntityId { get; set; }
        public DateTime BusinessDay { get; set; }
        public DateTime TransactionDate { get; set; }
        public long POSTransactionID { get; set; }
        public string Destination { get; set; }
        public string Cashier { get; set; }
        public long ShiftNumber { get; set; }
        public decimal GrossSales { get; set; }
        public decimal SalesTax { get; set; }
        public bool TaxExempt { get; set; }
        public string TenderType { get; set; }
        public long? RefundPOSId { get; set; }
    }

    public class StoredOnAccountSale
    {
        public long Id { get; set; }
        public long EntityId { get; set; }
        public long TransactionSummaryId { get; set; }
        public long CustomerId { get; set; }
        public string InvoiceNumber { get; set; }
        public string Description { get; set; }
        public int Type { get; set; }
        public bool Uncollectible { get; set; }
        public decimal UncollectibleAmount { get; set; }
        public DateTime? UncollectibleTimestamp { get; set; }
    }

    /// <summary>
    /// An amount of a collected sale allocated to a customer: a "Payment" of one of his sales, a
    /// "Credit" to his account or a "Paid Out" handed back through petty cash.
    /// </summary>
    public class StoredOnAccountSalePayment
    {
        public const string Payment = "Payment";
        public const string Credit = "Credit";
        public const string PaidOut = "Paid Out";

        public long Id { get; set; }
        public long OnAccountSaleId { get; set; }
        public long CustomerId { get; set; }
        public long TransactionControlInfoId { get; set; }
        public decimal AppliedAmount { get; set; }
        public string CheckNumber { get; set; }
        public string Type { get; set; }
        public long TransactionPettyCashId { get; set; }
        public DateTime Timestamp { get; set; }
    }

    public class StoredCreditEvent : CustomerOnAccountBalanceEventResponse
    {
        public long UserId { get; set; }
    }

    /// <summary>What the customer services compute from the stored records.</summary>
    public static class Ledger
    {
        public static List<CustomerRequest> Customers => Store.Table<CustomerRequest>("customers");
        public static List<StoredTransactionSummary> Summaries => Store.Table<StoredTransactionSummary>("transactionSummaries");
        public static List<StoredOnAccountSale> Sales => Store.Table<StoredOnAccountSale>("onAccountSales");
        public static List<StoredOnAccountSalePayment> Payments => Store.Table<StoredOnAccountSalePayment>("onAccountSalePayments");
        public static List<StoredCreditEvent> CreditEvents => Store.Table<StoredCreditEvent>("customerCreditEvents");

        public static StoredTransactionSummary Summary(StoredOnAccountSale sale) => Summaries.FirstOrDefault(x => x.Id == sale.TransactionSummaryId);

        public static IEnumerable<StoredTransactionSummary> SummariesOf(long entityId, DateTime businessDay) =>
            Summaries.Where(x => x.EntityId == entityId && x.BusinessDay.Date == businessDay.Date);

        /// <summary>Whether the POS sale was tendered to be collected (else it was sold outside).</summary>
        public static bool IsTBC(StoredTransactionSummary summary) => (summary.TenderType ?? string.Empty).Contains("TBC");

        public static IEnumerable<StoredOnAccountSalePayment> PaymentsOf(StoredOnAccountSale sale) =>
            Payments.Where(x => x.OnAccountSaleId == sale.Id && x.Type == StoredOnAccountSalePayment.Payment);

        public static decimal Paid(StoredOnAccountSale sale) => PaymentsOf(sale).Sum(x => x.AppliedAmount);

        public static decimal Open(StoredOnAccountSale sale) => sale.Uncollectible ? 0 : Summary(sale).GrossSales - Paid(sale);

        /// <summary>What the customer owes: his sales less write-offs, payments and credits; a credit is negative.</summary>
        public static decimal Balance(long customerId)
        {
            var sales = Sales.Where(x => x.CustomerId == customerId).ToList();
            return sales.Sum(x => Summary(x).GrossSales - (x.Uncollectible ? x.UncollectibleAmount : 0) - Paid(x))
                - CreditEvents.Where(x => x.CustomerId == customerId).Sum(x => x.AppliedAmount);
        }

        public static CustomerResponse Response(CustomerRequest customer)
        {
            var response = JObject.FromObject(customer).ToObject<CustomerResponse>();
            response.AccountBalance = (double)Balance(response.Id);
            return response;
        }

        public static StoredCreditEvent AddCreditEvent(long customerId, decimal amount, string comments, int reason, long userId)
        {
            var previous = Balance(customerId);
            var credit = new StoredCreditEvent
            {
                CustomerId = customerId,
                AppliedAmount = amount,
                EventTimestamp = DateTime.Now,
                Comments = comments,
                CreditAdjustmentReason = reason,
                PreviousCustomerBalance = previous,
                NewCustomerBalance = previous - amount,
                UserId = userId
            };
            CreditEvents.Add(credit);
            return credit;
        }
    }

    public class CustomerQueryService : ICustomerQueryService
    {
        public IEnumerable<CustomerResponse> GetCustomersByEntity(long entityId)
        {
            return Ledger.Customers.Where(x => x.EntityId == entityId).Select(Ledger.Response).ToList();
        }

        public CustomerResponse GetCustomerById(long entityId, long id)
        {
            var customer = Ledger.Customers.FirstOrDefault(x => x.Id == id);
            return customer == null ? null : Ledger.Response(customer);
        }

        /// <summary>One row a sale and payment; a sale without payments gives one row with no payment.</summary>
        public IEnumerable<CustomerSaleResponse> GetCustomerSales(long entityId, long customerId)
        {
            var rows = new List<CustomerSaleResponse>();
            foreach (var sale in Ledger.Sales.Where(x => x.EntityId == entityId && x.CustomerId == customerId))
            {
                var summary = Ledger.Summary(sale);
                var payments = Ledger.PaymentsOf(sale).OrderBy(x => x.Timestamp).ToList();
                var paid = payments.Sum(x => x.AppliedAmount) >= summary.GrossSales;
                foreach (var payment in payments.Cast<StoredOnAccountSalePayment>().DefaultIfEmpty())
                {
                    rows.Add(new CustomerSaleResponse
                    {
                        OnAccountSaleId = sale.Id,
                        EntityId = sale.EntityId,
                        TransactionSummaryID = summary.Id,
                        BusinessDay = summary.BusinessDay,
                        TransactionDate = summary.TransactionDate,
                        DestinationName = summary.Destination,
                        POSTransactionID = summary.POSTransactionID,
                        ClerkIDName = summary.Cashier,
                        GrossSales = summary.GrossSales,
                        Tendered = summary.GrossSales,
                        PaidInFullTimestamp = paid ? payments.Last().Timestamp : (DateTime?)null,
                        InvoiceNumber = sale.InvoiceNumber,
                        Paid = paid,
                        UncollectedFlag = sale.Uncollectible,
                        UncollectibleTimestamp = sale.UncollectibleTimestamp,
                        OnAccountSalePaymentId = payment?.Id,
                        PaymentType = payment?.Type,
                        PaymentAmount = payment?.AppliedAmount,
                        TransactionPaymentID = payment?.TransactionControlInfoId,
                        PaymentDescription = payment == null ? null : CustomerSalesQueryService.CollectedSale(payment.TransactionControlInfoId)?.Description
                    });
                }
            }

            return rows;
        }

        public IEnumerable<CustomerOnAccountBalanceEventResponse> GetAllCustomerCreditEvents(long customerId)
        {
            return Ledger.CreditEvents.Where(x => x.CustomerId == customerId).OrderBy(x => x.EventTimestamp).ToList();
        }
    }

    public class CustomerCommandService : ICustomerCommandService
    {
        public long SaveCustomer(CustomerRequest request, long userId)
        {
            lock (Store.Sync)
            {
                var customer = Store.Copy(request);
                customer.Id = Store.NextId(Ledger.Customers, x => x.Id ?? 0);
                Ledger.Customers.Add(customer);
                return customer.Id.Value;
            }
        }

        public void UpdateCustomer(CustomerRequest request, long userId)
        {
            lock (Store.Sync)
            {
                var index = Ledger.Customers.FindIndex(x => x.Id == request.Id);
                if (index < 0)
                {
                    throw new MissingResourceException("Customer not found.");
                }

                Ledger.Customers[index] = Store.Copy(request);
            }
        }

        public bool UpdateUncollectible(long entityId, long userId, long customerId, long onAccountSaleId, bool uncollectible, decimal amount)
        {
            lock (Store.Sync)
            {
                var sale = Ledger.Sales.FirstOrDefault(x => x.Id == onAccountSaleId && x.EntityId == entityId && x.CustomerId == customerId);
                if (sale == null)
                {
                    return false;
                }

                sale.Uncollectible = uncollectible;
                sale.UncollectibleAmount = uncollectible ? amount : 0;
                sale.UncollectibleTimestamp = uncollectible ? DateTime.Now : (DateTime?)null;
                return true;
            }
        }

        public string UpdateCustomerCredit(CustomerOnAccountBalanceEventRequest request, long userId)
        {
            lock (Store.Sync)
            {
                if (!Ledger.Customers.Any(x => x.Id == request.CustomerId))
                {
                    throw new MissingResourceException("Customer not found.");
                }

                var credit = Ledger.AddCreditEvent(request.CustomerId, request.AppliedAmount, request.Comments, request.CreditAdjustmentReason, userId);
                return credit.NewCustomerBalance.ToString(CultureInfo.InvariantCulture);
            }
        }
    }
}
