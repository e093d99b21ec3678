/*
 * Exposes Web API routes for customer sales: TBC outside sales, collected sales and how their
 * invoices are allocated, credit and allocation reversals, and petty cash deletion. Each action is
 * a thin pass-through. Reads call the customer sales query service, and writes call the customer
 * sales or petty cash command service. AutoMapper converts between the API models and the service
 * request and response contracts in both directions. Every write action passes the id of the
 * authenticated user from the authentication service as the acting user.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.CommandServices;
using Brinofen.Financial.Services.Contracts.QueryServices;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Web.UI.Areas.Financial.Api.Models;
using Brinofen.Web.UI.Config.WebApi;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;

namespace Brinofen.Web.UI.Areas.Financial.Api
{
    [Permission(Task.Financial_CustomerSales_CanAccess)]
    public class CustomerSalesController : RESTController
    {
        private readonly ICustomerSalesQueryService _customerSalesQueryService;
        private readonly IMapper _mapper;
        private readonly ICustomerSalesCommandService _customerSalesCommandService;
        private readonly ITransactionPettyCashCommandService _pettyCashCommandService;
        private readonly IAuthenticationService _authenticationService;
        /// <summary>
        /// All collaborators arrive through constructor injection. The user authentication query
        /// service goes only to the base REST controller. The separate authentication service is
        /// kept to supply the current user for each write action below.
        /// </summary>
        public CustomerSalesController(IUserAuthenticationQueryService userAuthenticationQueryService,
            ICustomerSalesQueryService customerSalesQueryService,
            ICustomerSalesCommandService customerSalesCommandService, 
            ITransactionPettyCashCommandService pettyCashCommandService, IMapper mapper, IAuthenticationService authenticationService) : base(userAuthenticationQueryService)
        {
            _authenticationService = authenticationService;
            _customerSalesQueryService = customerSalesQueryService;
            _mapper = mapper;
            _customerSalesCommandService = customerSalesCommandService;
            _pettyCashCommandService = pettyCashCommandService;
        }

        [Route("Api/Financial/CustomerSales/TBCOutsidesSalesByEntityIdAndDate")]
        public IEnumerable<CustomerSalesTBCOutsideSales> GetTBCOutsidesSales([FromUri] int entityId, DateTime businessDay)
        {
            var response = _customerSalesQueryService.GetTBCOutsideSalesTransactionSummary(entityId, businessDay);
            // The query result is mapped element by element into the API model. Here the entity id
            // is an int, while the write routes take it as a long.
            return _mapper.Map<IEnumerable<CustomerSalesTBCOutsideSales>>(response);
        }

        [Route("Api/Financial/CustomerSales/PostTBCFields")]
        public void PostTBCFields([FromUri] long entityId, long userId, [FromBody] TBCOutsideSaleUpdate outsideSale)
        {
            // The body is converted into the service's request contract before the update. The
            // acting user id is read from the authenticated user.
            var request = _mapper.Map<Brinofen.Financial.Services.Contracts.Requests.TBCOutsideSaleRequest>(outsideSale);
            _customerSalesCommandService.UpdateTBCOutsideSale(entityId, _authenticationService.User.Id, request);
        }

        [Route("Api/Financial/CustomerSales/QueueMessages")]
        public void PostQueueMessages([FromUri] long entityId, long userId, DateTime businessDay, string userName)
        {
            // The user name comes from the query string, while the user id comes from the
            // authenticated user. The business day selects which day's exports are queued.
            _customerSalesCommandService.QueueExports(entityId, _authenticationService.User.Id, userName, businessDay);
        }

        [Route("Api/Financial/CustomerSales/DeleteTBC")]
        public bool DeleteTBC([FromUri] long entityId, long userId, [FromUri] long? onAccountSaleId)
        {
            // Returns the command service's result flag. onAccountSaleId is nullable and is passed
            // through unchanged, so an absent value reaches the service as null.
            return _customerSalesCommandService.DeleteTBCOutsideSale(entityId, _authenticationService.User.Id, onAccountSaleId);
        }

        [Route("Api/Entity/{entityId}/Financial/CustomerSales/GetInvalidTBCsOldestDate")]
        public DateTime? GetInvalidTBCsOldestDate([FromUri] long entityId, [FromUri] DateTime businessDay)
        {
            // The search window starts on the first day of the business day's month. For a
            // business day on the 15th, the start is the 1st of that same month.
            DateTime startDate = new DateTime(businessDay.Year, businessDay.Month, 1);

            // The window ends the day before the business day, so the 15th gives the 1st through
            // the 14th. When the business day is itself the 1st, the end falls on the last day of
            // the previous month, before the start date.
            return _customerSalesQueryService.GetOldestTBCsWithNoCustomer(entityId, startDate, businessDay.AddDays(-1));
        }

        [Route("Api/Financial/CollectedSales/CollectedSalesByEntity")]
        public IEnumerable<CollectedSales> GetCollectedSales([FromUri] int entityId, DateTime businessDay)
        {
            var response = _customerSalesQueryService.GetCollectedSales(entityId, businessDay);
            return _mapper.Map<IEnumerable<CollectedSales>>(response);
        }

        [Route("Api/Financial/CollectedSales/CollectedSaleById")]
        public CollectedSales GetCollectedSale([FromUri] int entityId, [FromUri] long transactionControlInfoId)
        {
            var response = _customerSalesQueryService.GetCollectedSale(entityId, transactionControlInfoId);
            return _mapper.Map<CollectedSales>(response);
        }

        [Route("Api/Financial/CollectedSales/CollectedSalePaymentsByTransaction")]
        public IEnumerable<CollectedSalePayment> GetCollectedSalePayments([FromUri] int entityId, [FromUri] long transactionControlInfoId)
        {
            var response = _customerSalesQueryService.GetCollectedSalePayments(entityId, transactionControlInfoId);
            return _mapper.Map<IEnumerable<CollectedSalePayment>>(response);
        }

        [Route("Api/Financial/CollectedSales/InvoicesByCustomer")]
        public IEnumerable<CollectedSaleInvoice> GetOpenInvoicesByCustomer([FromUri] int entityId, DateTime businessDay, long customerId)
        {
            var response = _customerSalesQueryService.GetOpenInvoicesByCustomer(entityId, businessDay, customerId);
            return _mapper.Map<IEnumerable<CollectedSaleInvoice>>(response);
        }

        [Route("Api/Financial/CollectedSales/PostInvoices")]
        public bool PostInvoices(DateTime businessDay, long userId, long transactionControlInfoId, decimal collectedSaleBalance, [FromBody] IEnumerable<CollectedSaleInvoice> invoices)
        {
            // Only invoices with a positive applied amount and the AppliedToPayment flag set are
            // saved. For amounts 50 (flagged), 0 (flagged) and 30 (unflagged), only the 50 passes.
            // A null body makes LINQ throw ArgumentNullException.
            var filteredInvoices = invoices.Where(x => x.AppliedAmount > 0 && x.AppliedToPayment);
            // Where is deferred, so the filter actually runs when the mapper enumerates it.
            var request = _mapper.Map<IEnumerable<Brinofen.Financial.Services.Contracts.Requests.CollectedSaleInvoiceRequest>>(filteredInvoices);

            // No entity id is sent on this path. The collected sale balance from the query string
            // is passed through unchanged.
            return _customerSalesCommandService.SaveInvoices(_authenticationService.User.Id, businessDay, transactionControlInfoId, collectedSaleBalance, request);
        }

        [Route("Api/Financial/CollectedSales/PostInvoicesWithCreditOrPaidOut")]
        public bool PostInvoicesWithCreditOrPaidOut(long entityId, DateTime businessDay, long customerId, long userId, long transactionControlInfoId, [FromBody] IEnumerable<CollectedSaleInvoice> invoices, decimal collectedSaleBalance, bool isCredit, bool isPaidOut)
        {
            // Uses the same positive-amount and flagged filter as PostInvoices.
            var filteredInvoices = invoices.Where(x => x.AppliedAmount > 0 && x.AppliedToPayment);
            var request = _mapper.Map<IEnumerable<Brinofen.Financial.Services.Contracts.Requests.CollectedSaleInvoiceRequest>>(filteredInvoices);

            // The isCredit and isPaidOut flags are passed through untouched, so the service
            // decides how to treat both being true or both false.
            return _customerSalesCommandService.SaveInvoicesWithCreditOrPaidOut(entityId, customerId, _authenticationService.User.Id, businessDay, transactionControlInfoId, request, collectedSaleBalance, isCredit, isPaidOut);
        }

        [Route("Api/Financial/CollectedSales/CollectedSaleHistory")]
        public IEnumerable<CollectedSaleHistory> GetCollectedSaleHistory([FromUri] int entityId, long transactionControlInfoId)
        {
            var response = _customerSalesQueryService.GetCollectedSaleHistory(entityId, transactionControlInfoId);
            // Invoices are grouped by the pair of customer id and name, and each group becomes one
            // history entry. For example, two invoices for customer 7 "A" and one for 9 "B" give
            // two entries, holding two invoices and one. Because the anonymous key compares both
            // fields, one id under two names gives two entries.
            return _mapper.Map<IEnumerable<CollectedSaleInvoice>>(response).GroupBy(x => new { x.CustomerId, x.CustomerName }).Select(y => new CollectedSaleHistory { Id = y.Key.CustomerId, Name = y.Key.CustomerName, Invoices = y.ToList() }).ToList();
        }

        [Route("Api/Financial/CollectedSales/ReverseAllocation")]
        public bool PostReverseAllocation(long userId, long customerId, long transactionControlInfoId, [FromBody] IEnumerable<CollectedSaleInvoice> invoices)
        {
            // Unlike the save routes, this one maps every posted invoice without filtering on
            // amount or flag.
            var request = _mapper.Map<IEnumerable<Brinofen.Financial.Services.Contracts.Requests.CollectedSaleInvoiceRequest>>(invoices);

            return _customerSalesCommandService.ReverseCollectedSale(_authenticationService.User.Id, customerId, transactionControlInfoId, request);
        }

        [Route("Api/Financial/CollectedSales/DeletePettyCash")]
        public void DeletePettyCash([FromUri] long entityId, [FromUri] long pettyCashId, [FromUri] long userId)
        {
            // Goes to the petty cash command service rather than the customer sales one, and
            // reports no result.
            _pettyCashCommandService.Delete(entityId, pettyCashId, _authenticationService.User.Id);
        }

        [Route("Api/Financial/CollectedSales/ReverseCredit")]
        public bool PostReverseCredit(long userId, long customerId, long transactionControlInfoId, [FromBody] CollectedSaleInvoice invoice)
        {
            // Only the single posted invoice is mapped and sent.
            var request = _mapper.Map<Brinofen.Financial.Services.Contracts.Requests.CollectedSaleInvoiceRequest>(invoice);

            return _customerSalesCommandService.ReverseCredit(_authenticationService.User.Id, customerId, transactionControlInfoId, request);
        }
    }
}
