/*
 * Web API controller for vendor data scoped to a store entity id. Each action first calls the
 * inherited entity-id check. Vendor-specific reads then either confirm the vendor is assigned to
 * that entity or reject zero or empty arguments before querying. Results come from the vendor,
 * vendor-entity and vendor-entity-item query services and are mapped to API models with
 * AutoMapper. One action writes vendor-entity settings through the command service, and two
 * actions carry Permission attributes naming the required administration task.
 */
namespace Brinofen.Web.UI.Areas.Inventory.Order.Api
{
    using AutoMapper;
    using Brinofen.Foundation.Services.Contracts.QueryServices;
    using Brinofen.Inventory.Services.Contracts.CommandServices;
    using Brinofen.Inventory.Services.Contracts.QueryServices;
    using Brinofen.Inventory.Services.Contracts.Requests;
    using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
    using Brinofen.Web.UI.Areas.Core.Api.Models;
    using Brinofen.Web.UI.Areas.Inventory.Order.Api.Models;
    using Brinofen.Web.UI.Areas.Inventory.Order.Api.Services;
    using Brinofen.Web.UI.Config.WebApi;
    using Swashbuckle.Swagger.Annotations;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Web.Http;

    /// <summary>
    /// Declares, in the Swagger description for the controller's actions, a 403 response for users
    /// without access to the store.
    /// </summary>
    [SwaggerResponse(HttpStatusCode.Forbidden, "User does not have access to specified store.")]
    public class VendorController : RESTController
    {
        #region Attributes

        private readonly IMapper _mapper;
        private readonly IVendorQueryService _vendorQueryService;
        private readonly IVendorEntityQueryService _vendorEntityQueryService;
        private readonly IVendorEntityCommandService _vendorEntityCommandService;
        private readonly IVendorEntityItemQueryService _vendorEntityItemQueryService;
        private readonly IEntityService _entityService;
        /// <summary>
        /// Used only to check the vendor-to-entity assignment before vendor-specific reads.
        /// </summary>
        private readonly IVendorService _vendorService;

        #endregion

        #region Constructors

        /// <summary>
        /// The user authentication query service goes only to the RESTController base; every other
        /// dependency is kept in a field.
        /// </summary>
        public VendorController(IMapper mapper,
                                IVendorQueryService vendorQueryService,
                                IVendorEntityQueryService vendorEntityQueryService,
                                IVendorEntityCommandService vendorEntityCommandService,
                                IVendorEntityItemQueryService vendorEntityItemQueryService,
                                IEntityService entityService,
                                IUserAuthenticationQueryService userAuthService,
                                IVendorService vendorService
                                ) : base(userAuthService)
        {
            _mapper = mapper;
            _vendorEntityQueryService = vendorEntityQueryService;
            _vendorEntityCommandService = vendorEntityCommandService;
            _vendorQueryService = vendorQueryService;
            _vendorEntityItemQueryService = vendorEntityItemQueryService;
            _entityService = entityService;
            _vendorService = vendorService;
        }

        #endregion

        #region Actions

        /// <summary>
        /// This route has no entityId segment, unlike the other actions, so entityId must come from
        /// the query string.
        /// </summary>
        [Route("Api/Inventory/Vendors/GetByEntity")]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<Models.Vendor>))]
        public IEnumerable<Models.Vendor> GetByEntity([FromUri] long entityId)
        {
            // Each action starts with this inherited check, so no query runs for an entity id it
            // rejects.
            ThrowErrorIfEntityIdIsInvalid(entityId);

            var response = _vendorQueryService.GetByEntity(entityId);
            return _mapper.Map<IEnumerable<Models.Vendor>>(response);
        }

        [Route("Api/Entity/{entityId}/Inventory/Vendors/GetVendorEntitiesByEntity")]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<Models.VendorEntity>))]
        public IEnumerable<Models.VendorEntity> GetVendorEntitiesByEntity([FromUri] long entityId)
        {
            ThrowErrorIfEntityIdIsInvalid(entityId);

            var response = _vendorEntityQueryService.GetByEntity(entityId);
            return _mapper.Map<IEnumerable<Models.VendorEntity>>(response);
        }

        [Route("Api/Entity/{entityId}/Vendors/{vendorId}/GetVendorByEntityIdAndVendorId")]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(Vendor))]
        public Vendor GetVendorByEntityIdAndVendorId([FromUri] long entityId, [FromUri] long vendorId)
        {
            ThrowErrorIfEntityIdIsInvalid(entityId);
            // Called with the vendor and entity ids before the query; any exception it throws ends
            // the action before data is read.
            _vendorService.CheckVendorEntityAssignment(vendorId, entityId);
            var response = _vendorQueryService.GetByEntityAndVendor(entityId, vendorId);
            return _mapper.Map<Vendor>(response);
        }

        [Route("Api/Entity/{entityId}/Vendors/GetVendorEntityItemsByVendorByEntity")]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<Models.VendorEntityItem>))]
        public IEnumerable<Models.VendorEntityItem> GetVendorEntityItemsByVendorByEntity([FromUri] long entityId, long vendorId)
        {
            ThrowErrorIfEntityIdIsInvalid(entityId);
            _vendorService.CheckVendorEntityAssignment(vendorId, entityId);
            var response = _vendorEntityItemQueryService.GetVendorEntityItemsByVendorByEntity(entityId, vendorId);
            return _mapper.Map<IEnumerable<Models.VendorEntityItem>>(response);
        }

        [Permission(Task.Administration_Settings_Vendor_CanAccess)]
        [Route("Api/Entity/{entityId}/Inventory/Vendors/PostUpdateVendorEntities")]
        public void PostUpdateVendorEntities([FromUri] long entityId, [FromBody] IList<Models.VendorEntity> vendorEntities)
        {
            ThrowErrorIfEntityIdIsInvalid(entityId);
            // Each item below becomes one request whose EntityId is the route value, so the body
            // cannot choose the entity being updated.
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(vendorEntities, "vendorEntities");

            var requests = new List<VendorEntityRequest>();
            foreach (var item in vendorEntities)
            {
                var request = new VendorEntityRequest
                {
                    EntityId = entityId,
                    VendorId = item.VendorId,
                    AutoReceiveDelayMinutes = item.AutoReceiveDelayMinutes,
                    NormalDeliveryTime = item.NormalDeliveryTime
                };
                requests.Add(request);
            }

            // Every item adds exactly one request, so this holds whenever the body list had at
            // least one item.
            if (requests.Any())
            {
                // The action returns void, so Web API answers 204 No Content once the update
                // completes.
                _vendorEntityCommandService.Update(requests);
            }
        }

        [Permission(Task.Administration_OrderGuideSupport_CanAccess)]
        [Route("Api/Entity/{entityId}/Vendors/GetByEntityIdVendorIdItemCode")]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<Models.VendorEntityItem>))]
        public IEnumerable<Models.VendorEntityItem> GetByEntityIdVendorIdItemCode([FromUri] long entityId, [FromUri] long vendorId, [FromUri] string itemCode)
        {
            ThrowErrorIfEntityIdIsInvalid(entityId);
            // This action checks only that vendorId and itemCode are not null, zero or empty; it
            // does not check the vendor's assignment to the entity.
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(vendorId, "vendorId");
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(itemCode, "itemCode");
            var response = _vendorEntityItemQueryService.GetByEntityIdVendorIdItemCode(entityId, vendorId, itemCode);
            return _mapper.Map<IEnumerable<Models.VendorEntityItem>>(response);
        }

        [Route("Api/Entity/{entityId}/Vendors/GetVendorEntityItemsOrderRatio")]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<Models.VendorOrderRatio>))]
        public IEnumerable<VendorOrderRatio> GetVendorEntityItemsOrderRatio([FromUri] long entityId, [FromUri] long vendorId)
        {
            ThrowErrorIfEntityIdIsInvalid(entityId);
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(vendorId, "vendorId");

            // The result is enumerated as key/value pairs, keyed by vendor code.
            var response = _vendorEntityItemQueryService.GetVendorEntityItemsOrderRatio(entityId, vendorId);

            // Each pair becomes one VendorOrderRatio: a pair with key "V01" and value 2 yields
            // VendorCode "V01" and OrderRatio 2. ToList runs the projection before the action
            // returns.
            return response.Select(d =>
                new VendorOrderRatio
                {
                    VendorCode = d.Key,
                    OrderRatio = d.Value
                }).ToList();
        }

        #endregion
    }
}
