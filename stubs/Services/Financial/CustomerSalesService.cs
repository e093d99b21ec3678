// Stand-in for the Financial service tier's customer sales services: the day's to-be-collected and
// outside sales of a store put on customers' accounts, and the collected sales ("collectedSales":
// money the POS took in for customers) allocated to their open invoices, to a credit or paid out.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Financial.Services.Contracts.CommandServices;
using Brinofen.Financial.Services.Contracts.QueryServices;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.MessageQueuing;
using Brinofen.MessageQueuing.Messages.Interfaces;
using Brinofen.MessageQueuing.Queues;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Stubs;

namespace Brinofen.Financial.Services
{
    /// <summary>A collected sale (POS control info) as the POS reported it.</summary>
    public class StoredCollectedSale
    {
        public long Id { get; set; }
        public long EntityId { get; set; }
        public DateTime BusinessDay { get; set; }
        public string ClerkName { get; set; }
        public long CurrentShiftNumber { get; set; }
        public string OtherInfo3 { get; set; }
        public DateTime TransactionDate { get; set; }
        public decimal ControlInfoAmount { get; set; }
        public string InvoiceNumber { get; set; }
        public string Description { get; set; }
        public string ControlInfo { get; set; }
    }

    /// <summary>The export of one on-account sale to the accounting side.</summary>
    public class CustomerSaleExportMessage : IMessage
    {
        public long EntityId { get; set; }
        public DateTime BusinessDay { get; set; }
        public long OnAccountSaleId { get; set; }
        public long CustomerId { get; set; }
        public string InvoiceNumber { get; set; }
        public decimal GrossSales { get; set; }
        public string UserName { get; set; }
    }

    public class CustomerSalesQueryService : ICustomerSalesQueryService
    {
        public static StoredCollectedSale CollectedSale(long id) => Store.Table<StoredCollectedSale>("collectedSales").FirstOrDefault(x => x.Id == id);

        public static decimal Applied(long transactionControlInfoId) =>
            Ledger.Payments.Where(x => x.TransactionControlInfoId == transactionControlInfoId).Sum(x => x.AppliedAmount);

        public IEnumerable<CustomerSalesTBCOutsideSalesResponse> GetTBCOutsideSalesTransactionSummary(long entityId, DateTime businessDay)
        {
            var dayIsFinalized = new BankingCloseQueryService().ValidateDayIsFinalized(entityId, businessDay);
            return Ledger.SummariesOf(entityId, businessDay).Select(summary =>
            {
                var sale = Ledger.Sales.FirstOrDefault(x => x.TransactionSummaryId == summary.Id);
                var customer = Ledger.Customers.FirstOrDefault(x => sale != null && x.Id == sale.CustomerId);
                var payments = sale == null ? new List<StoredOnAccountSalePayment>() : Ledger.PaymentsOf(sale).ToList();
                return new CustomerSalesTBCOutsideSalesResponse
                {
                    TransactionSummaryId = summary.Id,
                    CustomerName = customer?.AccountName,
                    InvoiceNumber = sale?.InvoiceNumber,
                    Destination = summary.Destination,
                    POSTransactionID = summary.POSTransactionID,
                    Description = sale?.Description,
                    GrossSales = summary.GrossSales,
                    SalesTax = summary.SalesTax,
                    TaxExempt = summary.TaxExempt,
                    Cashier = summary.Cashier,
                    ShiftNumber = summary.ShiftNumber,
                    TenderType = summary.TenderType,
                    RefundPOSId = summary.RefundPOSId,
                    PaymentAmount = payments.Any() ? payments.Sum(x => x.AppliedAmount) : (decimal?)null,
                    OnAccountSaleId = sale?.Id,
                    OnAccountSaleType = sale?.Type,
                    CustomerStatus = customer?.Active == true ? 1 : 0,
                    Paid = sale != null && Ledger.Paid(sale) >= summary.GrossSales,
                    UnCollectedFlag = sale?.Uncollectible == true,
                    CreditAppliedFlag = payments.Any() ? (payments.Any(x => x.TransactionControlInfoId == 0) ? 1 : 0) : (int?)null,
                    CollectedSaleAppliedFlag = payments.Any(x => x.TransactionControlInfoId > 0) ? 1 : 0,
                    IsDayFinalized = dayIsFinalized
                };
            }).ToList();
        }

        /// <summary>The oldest day in the range with a to-be-collected sale on no customer's account.</summary>
        public DateTime? GetOldestTBCsWithNoCustomer(long entityId, DateTime startDate, DateTime endDate)
        {
            return Ledger.Summaries
                .Where(x => x.EntityId == entityId && x.BusinessDay.Date >= startDate.Date && x.BusinessDay.Date <= endDate.Date
                    && Ledger.IsTBC(x) && !Ledger.Sales.Any(s => s.TransactionSummaryId == x.Id))
                .Select(x => (DateTime?)x.BusinessDay.Date)
                .Min();
        }

        public IEnumerable<CollectedSalesResponse> GetCollectedSales(long entityId, DateTime businessDay)
        {
            return Store.Table<StoredCollectedSale>("collectedSales")
                .Where(x => x.EntityId == entityId && x.BusinessDay.Date == businessDay.Date)
                .Select(Response).ToList();
        }

        public CollectedSalesResponse GetCollectedSale(long entityId, long transactionControlInfoId)
        {
            var sale = CollectedSale(transactionControlInfoId);
            return sale == null || sale.EntityId != entityId ? null : Response(sale);
        }

        public IEnumerable<CollectedSalePaymentResponse> GetCollectedSalePayments(long entityId, long transactionControlInfoId)
        {
            return AllocationsOf(entityId, transactionControlInfoId).Select(x => new CollectedSalePaymentResponse
            {
                OnAccountSalePaymentId = x.Id,
                OnAccountSaleId = x.OnAccountSaleId,
                CustomerId = x.CustomerId,
                AppliedAmount = x.AppliedAmount,
                CheckNumber = x.CheckNumber,
                CreditAppliedFlag = x.Type == StoredOnAccountSalePayment.Credit,
                IsDeposit = x.Type != StoredOnAccountSalePayment.PaidOut
            }).ToList();
        }

        /// <summary>The customer's sales up to the day that are not paid in full nor written off.</summary>
        public IEnumerable<CollectedSaleInvoiceResponse> GetOpenInvoicesByCustomer(long entityId, DateTime businessDay, long customerId)
        {
            return Ledger.Sales
                .Where(x => x.EntityId == entityId && x.CustomerId == customerId && Ledger.Summary(x).BusinessDay.Date <= businessDay.Date && Ledger.Open(x) > 0)
                .Select(x => Invoice(x, null)).ToList();
        }

        public IEnumerable<CollectedSaleInvoiceResponse> GetCollectedSaleHistory(long entityId, long transactionControlInfoId)
        {
            return AllocationsOf(entityId, transactionControlInfoId).Select(x => Invoice(Ledger.Sales.FirstOrDefault(s => s.Id == x.OnAccountSaleId), x)).ToList();
        }

        private static IEnumerable<StoredOnAccountSalePayment> AllocationsOf(long entityId, long transactionControlInfoId)
        {
            var sale = CollectedSale(transactionControlInfoId);
            return sale == null || sale.EntityId != entityId
                ? Enumerable.Empty<StoredOnAccountSalePayment>()
                : Ledger.Payments.Where(x => x.TransactionControlInfoId == transactionControlInfoId).OrderBy(x => x.Id).ToList();
        }

        private static CollectedSalesResponse Response(StoredCollectedSale sale)
        {
            var applied = Applied(sale.Id);
            var customers = Ledger.Payments.Where(x => x.TransactionControlInfoId == sale.Id).Select(x => x.CustomerId).Distinct().ToList();
            return new CollectedSalesResponse
            {
                TransactionControlInfoId = sale.Id,
                BusinessDay = sale.BusinessDay,
                ClerkName = sale.ClerkName,
                CurrentShiftNumber = sale.CurrentShiftNumber,
                OtherInfo3 = sale.OtherInfo3,
                TransactionDate = sale.TransactionDate,
                ControlInfoAmount = sale.ControlInfoAmount,
                AppliedAmount = applied,
                BalanceAmount = sale.ControlInfoAmount - applied,
                InvoiceNumber = sale.InvoiceNumber,
                Description = sale.Description,
                AccountName = string.Join(", ", customers.Select(id => Ledger.Customers.FirstOrDefault(c => c.Id == id)?.AccountName)),
                ControlInfo = sale.ControlInfo,
                CustomerList = string.Join(",", customers)
            };
        }

        /// <summary>An invoice (a sale, where there is one) with what the allocation applied to it.</summary>
        private static CollectedSaleInvoiceResponse Invoice(StoredOnAccountSale sale, StoredOnAccountSalePayment allocation)
        {
            var summary = sale == null ? new StoredTransactionSummary() : Ledger.Summary(sale);
            var customerId = allocation?.CustomerId ?? sale.CustomerId;
            return new CollectedSaleInvoiceResponse
            {
                OnAccountSaleId = sale?.Id ?? 0,
                Description = sale?.Description,
                EntityId = summary.EntityId,
                InvoiceNumber = sale?.InvoiceNumber,
                CustomerId = customerId,
                TotalAppliedAmount = sale == null ? 0 : Ledger.Paid(sale),
                TransactionSummaryId = summary.Id,
                ClerkIDName = summary.Cashier,
                GrossSales = summary.GrossSales,
                TransactionDate = summary.TransactionDate,
                POSTransactionId = summary.POSTransactionID,
                BusinessDay = summary.BusinessDay,
                CustomerName = Ledger.Customers.FirstOrDefault(x => x.Id == customerId)?.AccountName,
                OnAccountBalance = Ledger.Balance(customerId),
                AppliedAmount = allocation?.AppliedAmount ?? 0,
                AppliedToPayment = allocation != null,
                CheckNumber = allocation?.CheckNumber,
                Type = allocation?.Type,
                TransactionPettyCashId = allocation?.TransactionPettyCashId ?? 0,
                ShiftNumber = summary.ShiftNumber
            };
        }
    }

    public class CustomerSalesCommandService : ICustomerSalesCommandService
    {
        /// <summary>Puts the sale on the customer's account, or moves it to another customer; on a finalized day only a sale on no customer's account.</summary>
        public void UpdateTBCOutsideSale(long entityId, long userId, TBCOutsideSaleRequest request)
        {
            lock (Store.Sync)
            {
                var summary = Ledger.Summaries.FirstOrDefault(x => x.Id == request.TransactionSummaryId && x.EntityId == entityId)
                    ?? throw new MissingResourceException("Sale not found.");
                var sale = Ledger.Sales.FirstOrDefault(x => x.TransactionSummaryId == summary.Id);
                if (sale != null && new BankingCloseQueryService().ValidateDayIsFinalized(entityId, summary.BusinessDay))
                {
                    throw new PreconditionFailedException("The day is finalized.");
                }

                if (sale == null)
                {
                    sale = new StoredOnAccountSale { Id = Store.NextId(Ledger.Sales, x => x.Id), EntityId = entityId, TransactionSummaryId = summary.Id };
                    Ledger.Sales.Add(sale);
                }

                sale.CustomerId = request.CustomerId;
                sale.InvoiceNumber = request.InvoiceNumber;
                sale.Description = request.Description;
                sale.Type = request.Type ?? (Ledger.IsTBC(summary) ? 1 : 2);
            }
        }

        /// <summary>Sends the export of each of the day's sales on a customer's account.</summary>
        public void QueueExports(long entityId, long userId, string userName, DateTime businessDay)
        {
            foreach (var sale in Ledger.Sales.Where(x => x.EntityId == entityId && Ledger.Summary(x).BusinessDay.Date == businessDay.Date).ToList())
            {
                MessageUtility.Send(new CustomerSaleExportMessage
                {
                    EntityId = entityId,
                    BusinessDay = businessDay.Date,
                    OnAccountSaleId = sale.Id,
                    CustomerId = sale.CustomerId,
                    InvoiceNumber = sale.InvoiceNumber,
                    GrossSales = Ledger.Summary(sale).GrossSales,
                    UserName = userName
                }, MxQueueType.Automation);
            }
        }

        /// <summary>Takes the sale off the customer's account, unless something was paid against it or its day is finalized.</summary>
        public bool DeleteTBCOutsideSale(long entityId, long userId, long? onAccountSaleId)
        {
            lock (Store.Sync)
            {
                var sale = Ledger.Sales.FirstOrDefault(x => x.Id == onAccountSaleId && x.EntityId == entityId);
                if (sale == null || Ledger.Payments.Any(x => x.OnAccountSaleId == sale.Id)
                    || new BankingCloseQueryService().ValidateDayIsFinalized(entityId, Ledger.Summary(sale).BusinessDay))
                {
                    return false;
                }

                return Ledger.Sales.Remove(sale);
            }
        }

        public bool SaveInvoices(long userId, DateTime businessDay, long transactionControlInfoId, decimal collectedSaleBalance, IEnumerable<CollectedSaleInvoiceRequest> invoices)
        {
            lock (Store.Sync)
            {
                return Allocate(transactionControlInfoId, invoices.ToList()) != null;
            }
        }

        /// <summary>Pays the invoices; what the collected sale has left becomes the customer's credit or is paid out.</summary>
        public bool SaveInvoicesWithCreditOrPaidOut(long entityId, long customerId, long userId, DateTime businessDay, long transactionControlInfoId,
            IEnumerable<CollectedSaleInvoiceRequest> invoices, decimal collectedSaleBalance, bool isCredit, bool isPaidOut)
        {
            lock (Store.Sync)
            {
                var collected = CustomerSalesQueryService.CollectedSale(transactionControlInfoId);
                if (collected == null || collected.EntityId != entityId || !Ledger.Customers.Any(x => x.Id == customerId))
                {
                    return false;
                }

                var rest = Allocate(transactionControlInfoId, invoices.ToList());
                if (rest == null)
                {
                    return false;
                }

                if (rest > 0 && (isCredit || isPaidOut))
                {
                    var allocation = AddAllocation(new StoredOnAccountSalePayment
                    {
                        CustomerId = customerId,
                        TransactionControlInfoId = transactionControlInfoId,
                        AppliedAmount = rest.Value,
                        Type = isCredit ? StoredOnAccountSalePayment.Credit : StoredOnAccountSalePayment.PaidOut
                    });
                    if (isCredit)
                    {
                        Ledger.AddCreditEvent(customerId, rest.Value, "Credit from collected sale " + collected.InvoiceNumber, 0, userId);
                    }
                    else
                    {
                        allocation.TransactionPettyCashId = TransactionPettyCashCommandService.PayOut(
                            entityId, businessDay, rest.Value, "Paid out from collected sale " + collected.InvoiceNumber, userId);
                    }
                }

                return true;
            }
        }

        public bool ReverseCollectedSale(long userId, long customerId, long transactionControlInfoId, IEnumerable<CollectedSaleInvoiceRequest> invoices)
        {
            lock (Store.Sync)
            {
                var saleIds = invoices.Select(x => x.OnAccountSaleId).ToList();
                return Ledger.Payments.RemoveAll(x => x.TransactionControlInfoId == transactionControlInfoId && x.CustomerId == customerId
                    && x.Type == StoredOnAccountSalePayment.Payment && saleIds.Contains(x.OnAccountSaleId)) > 0;
            }
        }

        /// <summary>Takes back the credit the collected sale gave the customer.</summary>
        public bool ReverseCredit(long userId, long customerId, long transactionControlInfoId, CollectedSaleInvoiceRequest invoice)
        {
            lock (Store.Sync)
            {
                var credits = Ledger.Payments.Where(x => x.TransactionControlInfoId == transactionControlInfoId && x.CustomerId == customerId
                    && x.Type == StoredOnAccountSalePayment.Credit).ToList();
                foreach (var credit in credits)
                {
                    Ledger.Payments.Remove(credit);
                    Ledger.AddCreditEvent(customerId, -credit.AppliedAmount, "Credit reversed", 0, userId);
                }

                return credits.Any();
            }
        }

        /// <summary>
        /// Applies the amounts to the invoices; answers what the collected sale has left, or null (and
        /// applies nothing) when an amount is more than an invoice or the collected sale has open.
        /// </summary>
        private static decimal? Allocate(long transactionControlInfoId, List<CollectedSaleInvoiceRequest> invoices)
        {
            var collected = CustomerSalesQueryService.CollectedSale(transactionControlInfoId);
            if (collected == null)
            {
                return null;
            }

            var rest = collected.ControlInfoAmount - CustomerSalesQueryService.Applied(transactionControlInfoId) - invoices.Sum(x => x.AppliedAmount);
            var sales = invoices.Select(x => Ledger.Sales.FirstOrDefault(s => s.Id == x.OnAccountSaleId && s.EntityId == collected.EntityId)).ToList();
            if (rest < 0 || invoices.Where((x, i) => sales[i] == null || x.AppliedAmount > Ledger.Open(sales[i])).Any())
            {
                return null;
            }

            for (var i = 0; i < invoices.Count; i++)
            {
                AddAllocation(new StoredOnAccountSalePayment
                {
                    OnAccountSaleId = sales[i].Id,
                    CustomerId = sales[i].CustomerId,
                    TransactionControlInfoId = transactionControlInfoId,
                    AppliedAmount = invoices[i].AppliedAmount,
                    CheckNumber = invoices[i].CheckNumber,
                    Type = StoredOnAccountSalePayment.Payment
                });
            }

            return rest;
        }

        private static StoredOnAccountSalePayment AddAllocation(StoredOnAccountSalePayment allocation)
        {
            allocation.Id = Store.NextId(Ledger.Payments, x => x.Id);
            allocation.Timestamp = DateTime.Now;
            Ledger.Payments.Add(allocation);
            return allocation;
        }
    }
}
