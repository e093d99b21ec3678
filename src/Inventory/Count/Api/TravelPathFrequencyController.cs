/*
 * Handles a POST to Inventory/Count/Api/TravelPathFrequency that updates an inventory count
 * frequency for a store entity. The body's EntityId, ItemId and LocationId are checked first. The
 * body is then mapped by AutoMapper into an UpdateInventoryCountFrequencyRequest and passed to the
 * inventory count command service. Last, the request's EntityId goes to
 * ApplicationHub.CountSettingsChanged.
 */
using System.Web;
using System.Web.Http;
using AutoMapper;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.CommandServices;
using Brinofen.Inventory.Services.Contracts.Requests;
using Swashbuckle.Swagger.Annotations;
using Brinofen.Web.UI;
using Brinofen.Web.UI.Config.WebApi;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Web.UI.Areas.Inventory.Count.Api.Models;

namespace Brinofen.Web.UI.Areas.Inventory.Count.Api
{
    [Permission(Task.Inventory_TravelPath_DailyFrequency_CanView)]
    [Permission(Task.Inventory_TravelPath_SpotFrequency_CanView)]
    [Permission(Task.Inventory_TravelPath_WeeklyFrequency_CanView)]
    [Permission(Task.Inventory_TravelPath_MonthlyFrequency_CanView)]
    [Permission(Task.Inventory_TravelPath_PeriodicFrequency_CanView)]
    public class TravelPathFrequencyController : RESTController
    {
        private readonly IMapper _mapper;

        private readonly IInventoryCountCommandService _inventoryCountCommandService;

        public TravelPathFrequencyController(IMapper mapper, IInventoryCountCommandService inventoryCountCommandService, IUserAuthenticationQueryService userAuthenticationQueryService)
        : base(userAuthenticationQueryService)
        {
            _mapper = mapper;

            _inventoryCountCommandService = inventoryCountCommandService;
        }

        [Permission(Task.Inventory_InventoryCount_CanUpdate)]
        [Route("Inventory/Count/Api/TravelPathFrequency")]
        [SwaggerResponse(System.Net.HttpStatusCode.Forbidden, "User does not have access to specified store.")]
        public void PostUpdateCountFrequency([FromBody]TravelPathFrequencyUpdate frequencyUpdate)
        {
            // All three checks run before mapping and the command call.
            ThrowErrorIfEntityIdIsInvalid(frequencyUpdate.EntityId);
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(frequencyUpdate.ItemId, "ItemId");
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(frequencyUpdate.LocationId, "LocationId"); 

            // The mapping profile decides which fields of frequencyUpdate reach the command
            // request.
            UpdateInventoryCountFrequencyRequest request = _mapper.Map<UpdateInventoryCountFrequencyRequest>(frequencyUpdate);
            _inventoryCountCommandService.UpdateInventoryCountFrequency(request);
			
            if (request != null)
            {
                // This runs only after UpdateInventoryCountFrequency has returned, so the entity
                // id is reported after the update call rather than before it.
                ApplicationHub.CountSettingsChanged(request.EntityId);
            }
        }
    }
}
