/*
 * Web API endpoints that read, save and delete a store's order delivery schedules. Each action
 * first checks store access through ThrowErrorIfEntityIdIsInvalid from RESTController, then calls
 * the query or command service. AutoMapper converts between the API model and the service request
 * and response types. For writes to an existing schedule, the store is also read from the stored
 * record, so the check covers the record's current store as well as any store named in the body.
 */
using Brinofen.Administration.Services.Contracts.CommandServices;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Administration.Services.Contracts.Requests;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Web.UI.Config.WebApi;
using System.Collections.Generic;
using System.Net;
using System.Web.Http;
using AutoMapper;
using Brinofen.Web.UI.Areas.Administration.Settings.Api.Models;

namespace Brinofen.Web.UI.Areas.Administration.Settings.Api { 
    /// <summary>
    /// One route serves all three actions. Web API picks the action by HTTP verb from the Get, Post
    /// and Delete name prefixes, and the class-level permission applies to each of them.
    /// </summary>
    [Route("Administration/Settings/Api/OrderDeliverySchedule")]
    [Config.WebApi.Permission(Areas.Core.Api.Models.Task.Administration_Settings_OrderingDeliverySchedule_CanAccess)]
    public class OrderDeliveryScheduleController : RESTController
    {
        private IOrderDeliveryScheduleQueryService _orderDeliveryScheduleQueryService;
        private IOrderDeliveryScheduleCommandService _orderDeliveryScheduleCommandService;
        private IMapper _mapper;

        public OrderDeliveryScheduleController(Brinofen.Foundation.Services.Contracts.QueryServices.IUserAuthenticationQueryService userAuthenticationQueryService, IOrderDeliveryScheduleQueryService orderDeliveryScheduleQueryService ,IOrderDeliveryScheduleCommandService orderDeliveryScheduleCommandService,IMapper mapper) : base(userAuthenticationQueryService, "", null,null)
        {
            this._orderDeliveryScheduleQueryService = orderDeliveryScheduleQueryService;
            this._orderDeliveryScheduleCommandService = orderDeliveryScheduleCommandService;
            this._mapper = mapper;
        }

        [Swashbuckle.Swagger.Annotations.SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<Brinofen.Web.UI.Areas.Administration.Settings.Api.Models.OrderDeliverySchedule>))]
        [Swashbuckle.Swagger.Annotations.SwaggerResponse(HttpStatusCode.Forbidden, "User does not have access to specified store.")]
        public IEnumerable<Brinofen.Web.UI.Areas.Administration.Settings.Api.Models.OrderDeliverySchedule> GetOrderDeliverySchedules([FromUri]long entityId)
        {
            ThrowErrorIfEntityIdIsInvalid(entityId);
            var serviceResponse = _orderDeliveryScheduleQueryService.GetOrderDeliverySchedulesByEntityId(entityId);
            return _mapper.Map<IEnumerable<Brinofen.Web.UI.Areas.Administration.Settings.Api.Models.OrderDeliverySchedule>>(serviceResponse);
        }
        
        public void PostOrderDeliverySchedule([FromBody]Models.OrderDeliverySchedule orderDeliverySchedule)
        {
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(orderDeliverySchedule, "Supplied parameter");            
            ThrowErrorIfEntityIdIsInvalid(orderDeliverySchedule.EntityId);
            // An Id of 0 marks a new schedule, and any other Id an existing one. For an existing
            // schedule, the stored record's EntityId is checked too, so moving a schedule needs
            // access to both the old and the new store.
            if (orderDeliverySchedule.Id != 0)
            {
                ThrowErrorIfEntityIdIsInvalid(_orderDeliveryScheduleQueryService.GetOrderDeliveryScheduleById(orderDeliverySchedule.Id).EntityId);
            }
            OrderDeliveryScheduleRequest request = _mapper.Map<OrderDeliveryScheduleRequest>(orderDeliverySchedule);
            _orderDeliveryScheduleCommandService.SaveUpdateOrderDeliverySchedule(request);
        }

        public void DeleteOrderDeliverySchedule([FromUri]long orderDeliveryScheduleId)
        {
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(orderDeliveryScheduleId, "Supplied parameter");
            // The id alone carries no store, so the record is loaded first to find its EntityId
            // and check access before deleting.
            ThrowErrorIfEntityIdIsInvalid(_orderDeliveryScheduleQueryService.GetOrderDeliveryScheduleById(orderDeliveryScheduleId).EntityId);
            _orderDeliveryScheduleCommandService.DeleteOrderDeliverySchedule(orderDeliveryScheduleId);
        }
    }
}
