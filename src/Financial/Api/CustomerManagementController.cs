/*
 * Serves Web API endpoints for the customers of an entity: listing all or only active customers,
 * fetching one, creating or updating with a duplicate-name check, listing a customer's sales and
 * marking them uncollectible, and reading and posting on-account credit events. The class-level
 * permission guards every action. Incoming models are mapped to service requests with AutoMapper,
 * and writes take the acting user's id from the authentication service rather than from the
 * request.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.CommandServices;
using Brinofen.Financial.Services.Contracts.QueryServices;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Financial.Api.Models;
using Brinofen.Web.UI.Config.WebApi;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Web.Http;

namespace Brinofen.Web.UI.Areas.Financial.Api
{
    /// <summary>
    /// Placed on the class, this permission applies to every action below, read and write alike.
    /// </summary>
    [Permission(Core.Api.Models.Task.Administration_CustomerManagement_CanView)]
    public class CustomerManagementController : RESTController
    {
        private readonly ICustomerCommandService _customerCommandService;
        private readonly ICustomerQueryService _customerQueryService;
        private readonly IAuthenticationService _authenticationService;
        private readonly IMapper _mapper;

        public CustomerManagementController(
            IUserAuthenticationQueryService userAuthenticationQueryService,
            ICustomerCommandService customerCommandService,
            ICustomerQueryService customerQueryService,
            IAuthenticationService authenticationService,
            IMapper mapper)
            : base(userAuthenticationQueryService, "")
        {
            _customerCommandService = customerCommandService;
            _customerQueryService = customerQueryService;
            _authenticationService = authenticationService;
            _mapper = mapper;
        }

        [Route("Api/Financial/CustomerManagement/Customers")]
        public IEnumerable<Customer> GetCustomers([FromUri]int entityId)
        {
            var response = _customerQueryService.GetCustomersByEntity(entityId);
            return _mapper.Map<IEnumerable<Customer>>(response);
        }

        [Route("Api/Financial/CustomerManagement/ActiveCustomers")]
        public IEnumerable<Customer> GetActiveCustomers([FromUri] int entityId)
        {
            // The active filter runs in memory after the full customer list of the entity is
            // fetched.
            var response = _customerQueryService.GetCustomersByEntity(entityId).Where(c => c.Active);
            return _mapper.Map<IEnumerable<Customer>>(response);
        }

        [Route("Api/Financial/CustomerManagement/Customer")]
        public HttpResponseMessage PostCustomer([FromBody] Customer customer)
        {
            var customerRequest = _mapper.Map<CustomerRequest>(customer);
            // The full customer list of the entity is loaded just for the duplicate check. Names
            // are compared after trimming and ignoring case, so "Acme " and "acme" clash; the
            // record with the same Id is skipped so an update that keeps its own name is allowed.
            var allCustomers = _customerQueryService.GetCustomersByEntity(customer.EntityId).ToList();

            // Another customer of the entity with the same account name is a conflict
            if (allCustomers.Any(
                a => a.Id != customer.Id && a.AccountName.Trim().Equals(customer.AccountName.Trim(), System.StringComparison.OrdinalIgnoreCase)))
            {
                // A conflict stops the request before anything is saved.
                return new HttpResponseMessage(HttpStatusCode.Conflict);
            }

            // If the customer doesn't have a id it is a new entry
            // otherwise its an update entry
            if (!customer.Id.HasValue)
            {
                // A missing Id means a new customer; any Id, including zero, takes the update
                // path.
                _customerCommandService.SaveCustomer(customerRequest, _authenticationService.UserId);
            }
            else
            {
                _customerCommandService.UpdateCustomer(customerRequest, _authenticationService.UserId);
            }

            return new HttpResponseMessage(HttpStatusCode.OK);
        }

        [Route("Api/Financial/CustomerManagement/Customer")]
        public HttpResponseMessage GetCustomer([FromUri]int entityId, int id)
        {
            var customer = _customerQueryService.GetCustomerById(entityId, id);
            // A customer belonging to a different entity is reported the same way as a missing
            // one, so the response does not reveal whether the id exists elsewhere.
            if (customer == null || customer.EntityId != entityId)
            {
                throw new Brinofen.Services.Shared.Exceptions.MissingResourceException("Customer not found.");
            }

            // The body is built with an explicit JSON formatter, so this action always answers
            // JSON whatever the Accept header asks for.
            return new HttpResponseMessage(HttpStatusCode.OK)
            {
                Content = new ObjectContent(typeof(Customer), _mapper.Map<Customer>(customer), new JsonMediaTypeFormatter())
            };
        }

        [Route("Api/Financial/CustomerManagement/CustomerSales")]
        public IEnumerable<CustomerSale> GetCustomerSales([FromUri] long entityId, [FromUri]long customerId)
        {
            var response = _customerQueryService.GetCustomerSales(entityId, customerId);
            return _mapper.Map<IEnumerable<CustomerSale>>(response);
        }
        /// <summary>
        /// Shares its route with GetCustomerSales; Web API tells them apart by HTTP verb, matching
        /// this action to POST by its Post name prefix.
        /// </summary>
        [Route("Api/Financial/CustomerManagement/CustomerSales")]
        public bool PostUncollectible([FromUri] long entityId, [FromUri] long customerId, [FromBody] OnAccountSaleRequest request)
        {
            // The body supplies the sale id, the uncollectible flag and the amount, while the
            // entity and customer come from the query string.
            return _customerCommandService.UpdateUncollectible(entityId, _authenticationService.UserId, customerId, request.Id, request.Uncollectible, request.Amount);
        }

        [Route("Api/Financial/CustomerManagement/CreditManagement")]
        public IEnumerable<CustomerOnAccountBalanceEvent> GetCreditManagement([FromUri]long customerId)
        {
            var response = _customerQueryService.GetAllCustomerCreditEvents(customerId);
            return _mapper.Map<IEnumerable<CustomerOnAccountBalanceEvent>>(response);
        }

        [Route("Api/Financial/CustomerManagement/CreditManagement")]
        public string PostCustomerCredit([FromBody] CustomerOnAccountBalanceEvent request)
        {
            // The user id comes from the session user object here, where the other writes use the
            // UserId property.
            long userId = _authenticationService.User.Id;
            var req = _mapper.Map<CustomerOnAccountBalanceEventRequest>(request);

            // The service's string result is returned unchanged as the response body.
            return _customerCommandService.UpdateCustomerCredit(req, userId);
        }
    }
}
