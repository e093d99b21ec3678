/*
 * Web API endpoints for a store's scheduled orders, stored as action items: Get lists them, Post
 * creates or updates one, and Delete removes one. Store access is checked with
 * ThrowErrorIfEntityIdIsInvalid, using the entityId from the URI or, for an existing item, the
 * EntityId loaded from the stored action item. The ScheduledOrderHeader results and the
 * SaveActionItemRequest are built by hand in the actions rather than through AutoMapper.
 */
using AutoMapper;
using Brinofen.Administration.Services.Contracts.CommandServices;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Administration.Services.Contracts.Requests;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Web.UI.Areas.Inventory.Order.Api.Models;
using Brinofen.Web.UI.Config.WebApi;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;

namespace Brinofen.Web.UI.Areas.Administration.Settings.Api
{
    /// <summary>
    /// The permission is set on the class, so it guards every action, while each action carries its
    /// own Route.
    /// </summary>
    [Config.WebApi.Permission(Areas.Core.Api.Models.Task.Administration_Settings_SetupScheduledOrdering_CanAccess)]
    public class OrderScheduleController : RESTController
    {
        private readonly IMapper _mapper;
        private readonly IActionItemQueryService _actionItemQueryService;
        private readonly IActionItemCommandService _actionItemCommandService;

        public OrderScheduleController(IMapper mapper, 
            IActionItemQueryService actionItemQueryService, 
            IActionItemCommandService actionItemCommandService,
        Brinofen.Foundation.Services.Contracts.QueryServices.IUserAuthenticationQueryService userAuthenticationQueryService) : base(userAuthenticationQueryService, "", null,null)
        {
            _mapper = mapper;
            _actionItemQueryService = actionItemQueryService;
            _actionItemCommandService = actionItemCommandService;
        }

        [Route("Administration/Settings/Api/OrderSchedule")]
        [Swashbuckle.Swagger.Annotations.SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<Brinofen.Web.UI.Areas.Inventory.Order.Api.Models.ScheduledOrderHeader>))]
        [Swashbuckle.Swagger.Annotations.SwaggerResponse(HttpStatusCode.Forbidden, "User does not have access to specified store.")]
        public IEnumerable<Inventory.Order.Api.Models.ScheduledOrderHeader> Get([FromUri]long entityId)
        {
            ThrowErrorIfEntityIdIsInvalid(entityId);
            // Select is lazy, so the projection runs when the result is enumerated for the
            // response, not inside this method. VendorId is cast to int on the way out.
            return _actionItemQueryService.GetByEntityId(entityId).Select(item => new ScheduledOrderHeader
            {                        
                ActionItemId = item.ActionItemID, 
                VendorId = (int)item.VendorId,
                ActionItemDate = item.OrderDate, 
                DeliveryDate = item.DeliveryDate,
            });
        }

        [Route("Administration/Settings/Api/OrderSchedule")]
        public void Delete([FromUri]int actionItemId)
        {
            // The store is read from the stored action item, so the delete only goes ahead when
            // the caller may access that item's store.
            ThrowErrorIfEntityIdIsInvalid(_actionItemQueryService.GetById(actionItemId).EntityId);
            _actionItemCommandService.DeleteById(actionItemId);
        }

        [Route("Administration/Settings/Api/OrderSchedule")]
        [Swashbuckle.Swagger.Annotations.SwaggerResponse(HttpStatusCode.Forbidden, "User does not have access to specified store.")]
        public void Post([FromBody]Inventory.Order.Api.Models.ScheduledOrderHeader orderSchedule, [FromUri]long entityId)
        {
            ThrowErrorIfEntityIdIsInvalid(entityId);
            // A nonzero ActionItemId means an update, so the existing item's store is checked in
            // addition to the entityId from the URI.
            if (orderSchedule.ActionItemId != 0)
            {
                ThrowErrorIfEntityIdIsInvalid(_actionItemQueryService.GetById(orderSchedule.ActionItemId).EntityId);
            }
            // EntityId is taken from the URI argument checked above, not from the body, so the
            // saved item is always tied to that store.
            var request =new SaveActionItemRequest
            {                        
                ActionItemId = orderSchedule.ActionItemId, 
                EntityId= entityId,
                VendorId = orderSchedule.VendorId != null ? orderSchedule.VendorId : 0,
                ActionItemDate = orderSchedule.ActionItemDate,
                DeliveryDate = orderSchedule.DeliveryDate
            };
            _actionItemCommandService.Save(request);
        }
    }
}
