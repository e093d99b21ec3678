/*
 * Read-only Web API endpoint for order-guide support. It returns the vendor item rules for one
 * store and vendor code, after checking the store id and that a code was supplied, and maps the
 * service results to web models.
 */
using System.Collections.Generic;
using System.Net;
using System.Web.Http;
using AutoMapper;
using Swashbuckle.Swagger.Annotations;
using Brinofen.Web.UI.Config.WebApi;
using Brinofen.Web.UI.Areas.Administration.OrderGuideSupport.Api.Models;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.QueryServices;
using OrderGuideSupportItemRule = Brinofen.Web.UI.Areas.Administration.OrderGuideSupport.Api.Models.OrderGuideSupportItemRule;

namespace Brinofen.Web.UI.Areas.Administration.OrderGuideSupport.Api
{
    [Route("Administration/OrderGuideSupport/Api")]
    [Permission(Task.Administration_OrderGuideSupport_CanAccess)]
    public class OrderGuideSupportController : RESTController
    {
        private readonly IMapper _mapper;
        private readonly IVendorItemRuleQueryService _vendorItemRuleQueryService;

         public OrderGuideSupportController(IMapper mapper,
            IUserAuthenticationQueryService userAuthenticationQueryService,
            IVendorItemRuleQueryService vendorItemRuleQueryService)
            : base(userAuthenticationQueryService)
        {
            _mapper = mapper;
            _vendorItemRuleQueryService = vendorItemRuleQueryService;
        }

        [Route("Administration/OrderGuideSupport/Api/GetVendorItemRules")]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<OrderGuideSupportItemRule>))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "User does not have access to specified store.")]
        public IEnumerable<OrderGuideSupportItemRule> GetVendorItemRules([FromUri] string vendorCode, [FromUri] long entityId)
        {
            // The store is checked first. An empty vendor code is only reported once the store id
            // has passed.
            ThrowErrorIfEntityIdIsInvalid(entityId);
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(vendorCode, "Supplied parameter");

            // The service takes the entity id first and then the vendor code.
            var results = _vendorItemRuleQueryService.GetRulesByEntityAndItem(entityId, vendorCode);
            return _mapper.Map<IEnumerable<OrderGuideSupportItemRule>>(results);
        }
    }
}
