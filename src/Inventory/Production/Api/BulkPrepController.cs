/*
 * Exposes two read endpoints for bulk prep on one route: the production center names, and the bulk
 * prep items for an entity. Both delegate to the bulk prep query service. The item list is mapped
 * to BulkPrepItem models and sorted before being returned.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;
using AutoMapper;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Web.UI.Areas.Inventory.Production.Api.Models;
using Brinofen.Web.UI.Config.Exceptions;
using Brinofen.Web.UI.Config.WebApi;
using Swashbuckle.Swagger.Annotations;
using Task = Brinofen.Web.UI.Areas.Core.Api.Models.Task;

namespace Brinofen.Web.UI.Areas.Inventory.Production.Api
{
    [Permission(Task.Dlps_BulkPrep_CanView)]
    [Permission(Task.Dlps_BulkPrep_Maintenance_CanView)]
    public class BulkPrepController : RESTController
    {
        private readonly IMapper _mapper;
        private readonly IBulkPrepQueryService _bulkPrepQueryService;

        public BulkPrepController(IMapper mapper, IBulkPrepQueryService bulkPrepQueryService, IUserAuthenticationQueryService userAuthenticationQueryService)
            : base(userAuthenticationQueryService)
        {
            _mapper = mapper;
            _bulkPrepQueryService = bulkPrepQueryService;
        }

        /// <summary>
        /// This action shares its route with GetBulkPrepItems, and Web API picks this one when the
        /// request carries no entityId parameter.
        /// </summary>
        [Route("Inventory/Production/Api/BulkPrep")]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<string>))]
        public IEnumerable<string> GetProductionCenters()
        {
            return _bulkPrepQueryService.GetProductionCenters();
        }

        [Route("Inventory/Production/Api/BulkPrep")]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<BulkPrepItem>))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "User does not have access to specified store.")]
        public IEnumerable<BulkPrepItem> GetBulkPrepItems([FromUri] long entityId)
        {
            // The id check runs before the query, so an invalid id never reaches the service.
            ThrowErrorIfEntityIdIsInvalid(entityId);
            var result = _bulkPrepQueryService.GetBulkPrepItems(entityId);
            // Sorting happens after mapping, so ProductionCenter here already holds the response's
            // RouteName. Items are grouped by center, then sorted by name within each center.
            return _mapper.Map<IEnumerable<BulkPrepItem>>(result).ToList().OrderBy(x => x.ProductionCenter).ThenBy(y => y.Name);
        }
    }
}
