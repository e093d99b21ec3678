/*
 * Returns one stock count by id to callers who hold the count-view or custom-count permission. It
 * checks the requested store and the count id, looks the count up through the stock count location
 * query service, and checks the store recorded on the count. The result is then converted to the
 * API model with AutoMapper.
 */
using System.Net;
using System.Net.Http;
using System.Web.Http;
using AutoMapper;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.QueryServices;
using Brinofen.Web.UI.Config.WebApi;
using Swashbuckle.Swagger.Annotations;
using Brinofen.Web.UI.Areas.Administration.Settings.Api.Models;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Web.UI.Areas.Inventory.Count.Api.Models;

namespace Brinofen.Web.UI.Areas.Inventory.Count.Api
{
    /// <summary>
    /// Controller for the count history
    /// </summary>
    [Permission(Task.Inventory_InventoryCount_CanView)]
    [Permission(Task.Administration_Settings_CustomCounts_CanAccess)]
    [Route("Inventory/Count/Api/CountHistory")]
    public class CountHistoryController : RESTController
    {
        private readonly IMapper _mapper;
        private readonly IStockCountLocationQueryService _stockCountLocation;

        /// <param name="userAuthenticationQueryService">Authentication query service (DI)</param>
        public CountHistoryController(IMapper mapper, IStockCountLocationQueryService stockCountLocation, 
            IUserAuthenticationQueryService userAuthenticationQueryService) : base(userAuthenticationQueryService, "", null, null)
        {
            // The base class receives an empty translation page name and null authentication and
            // localisation services; nothing in this controller uses translations.
            _mapper = mapper;
            _stockCountLocation = stockCountLocation;
        }

        /// <summary>
        /// Gets a count 
        /// </summary>
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(InventoryCount))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "User does not have access to specified store.")]
        [SwaggerResponse(HttpStatusCode.NotFound, "Stock count not found.")]
        public InventoryCount Get([FromUri]long entityId, [FromUri]long countId)
        {
            ThrowErrorIfEntityIdIsInvalid(entityId);
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(countId, "countId");

            var count = _stockCountLocation.GetCount(countId);

            // A missing count raises MissingResourceException, matching the NotFound response the
            // Swagger attributes declare.
            if (count == null)
            {
                throw new MissingResourceException("Stock count not found.");
            }

            // The same store check runs again on the entity id stored in the count's header, so
            // the entityId in the request does not alone decide access to the count.
            ThrowErrorIfEntityIdIsInvalid(count.Header.EntityId);

            return _mapper.Map<InventoryCount>(count);
        }
    }
}
