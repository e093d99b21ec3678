/*
 * Serves the admin order history for a single calendar day. A date string from the query string is
 * validated and widened into a one-day window. The window is passed to the order query service,
 * and the results are mapped to AdminOrderHistory models with AutoMapper before being returned.
 */
using System.Collections.Generic;
using System.Net;
using System.Web.Http;
using AutoMapper;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.QueryServices;
using Brinofen.Web.UI.Config.Helpers;
using Brinofen.Web.UI.Config.WebApi;
using Brinofen.Web.UI.Areas.Inventory.Order.Api.Models;
using Swashbuckle.Swagger.Annotations;
using Task = Brinofen.Web.UI.Areas.Core.Api.Models.Task;

namespace Brinofen.Web.UI.Areas.Inventory.Order.Api
{
    [Permission(Task.Inventory_Ordering_AdminHistory_CanView)]
    public class AdminOrderHistoryController : RESTController
    {
        private readonly IMapper _mapper;
        private readonly IOrderQueryService _orderQueryService;

        public AdminOrderHistoryController(IMapper mapper, IOrderQueryService orderQueryService, IUserAuthenticationQueryService userAuthenticationQueryService)
            : base(userAuthenticationQueryService)
        {
            _mapper = mapper;
            _orderQueryService = orderQueryService;
        }

        [Route("Inventory/Order/Api/AdminOrderHistory/GetOrdersForAdminHistory")]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<AdminOrderHistory>))]
        public IEnumerable<AdminOrderHistory> GetOrdersForAdminHistory([FromUri] string date)
        {
            // This check must run before parsing, because the next line reads .Value directly and
            // would throw on a date string that could not be parsed.
            ThrowErrorIfStringIsInvalidDateTime(date, "Supplied parameter");

            // Taking .Date drops any time of day, so the window starts at midnight and the next
            // line ends it at the following midnight.
            var filterDate = DateHelper.AsDateTime(date).Value.Date;
            var filterEndDate = filterDate.AddDays(1).Date;

            var orders = _orderQueryService.GetOrdersForAdminHistory(filterDate, filterEndDate);
            var mappedResult = _mapper.Map<IEnumerable<AdminOrderHistory>>(orders);
            return mappedResult;
        }
    }
}
