/*
 * Serves web API endpoints that read a store's active count status and read or save its custom
 * count types. Every action first checks the entity id through the shared
 * ThrowErrorIfEntityIdIsInvalid helper. It then calls the query or command service and uses
 * AutoMapper to convert between service contracts and API models. A save validates the whole batch
 * before mapping it, persists it in one call, and only then announces the change through
 * ApplicationHub.
 */
using AutoMapper;
using Brinofen.Inventory.Services.Contracts.CommandServices;
using Brinofen.Inventory.Services.Contracts.QueryServices;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Web.UI.Areas.Inventory.Count.Api.Models;
using Brinofen.Web.UI.Config.WebApi;
using Brinofen.Web.UI.Helpers;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;
using Swashbuckle.Swagger.Annotations;
using Brinofen.Foundation.Services.Contracts.QueryServices;

namespace Brinofen.Web.UI.Areas.Inventory.Count.Api
{
    [SwaggerResponse(HttpStatusCode.Forbidden, "User does not have access to specified store.", null)]
    public class CountTypeController : RESTController
    {
        private readonly IStockCountLocationQueryService _stockCountLocationQueryService;
        private readonly IStockCountLocationCommandService _stockCountLocationCommandService;
        private readonly IMapper _mapper;

        /// <summary>
        /// The authentication query service is not kept here; it goes straight to the
        /// RESTController base constructor.
        /// </summary>
        public CountTypeController(
            IStockCountLocationQueryService stockCountLocationQueryService,
            IStockCountLocationCommandService stockCountLocationCommandService,
            IUserAuthenticationQueryService userAuthenticationQueryService, 
            IMapper mapper) : base(userAuthenticationQueryService)
        {
            _stockCountLocationQueryService = stockCountLocationQueryService;
            _stockCountLocationCommandService = stockCountLocationCommandService;
            _mapper = mapper;
        }

        /// <summary>
        /// Validates the id before querying, then maps the service's status result to
        /// ActiveCountStatus.
        /// </summary>
        [Permission(new[] {Task.Inventory_InventoryCount_CanView})]
        [Route("Inventory/Count/Api/CountType")]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(ActiveCountStatus))]
        public ActiveCountStatus Get(long entityId)
        {
            //Validation
            ThrowErrorIfEntityIdIsInvalid(entityId);

            //Get result
            var response = _stockCountLocationQueryService.GetCountStatus(entityId);

            //return response
            return _mapper.Map<ActiveCountStatus>(response);
        }

        #region CustomCountType

        [Permission(new[] { Task.Administration_Settings_CustomCounts_CanAccess })]
        [Route("Api/Administration/Settings/CustomCountTypes/GetCustomCountTypes")]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<CustomCountType>))]
        public IEnumerable<CustomCountType> GetCustomCountTypes(long entityId)
        {
            //Validation
            ThrowErrorIfEntityIdIsInvalid(entityId);

            //Get Result
            var response = _stockCountLocationQueryService.GetCustomCountTypes(entityId);

            //return response
            return _mapper.Map<IEnumerable<CustomCountType>>(response);
        }

        [Permission(new[] {Task.Administration_Settings_CustomCounts_CanAccess})]
        [Route("Api/Administration/Settings/CustomCountTypes/PostCustomCountTypes")]
        public void PostCustomCountTypes([FromBody] IEnumerable<CustomCountType> customCountTypes)
        {
            //Validation
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(customCountTypes, "Supplied parameter");
            // Null items are skipped and each store id is checked only once, so ten items for
            // store 5 cause one check. All ids are checked before anything is mapped or saved.
            foreach (var entityId in customCountTypes.Where(c => c != null).Select(c => c.EntityId).Distinct())
            {
                ThrowErrorIfEntityIdIsInvalid(entityId);
            }

            //Process
            var request = _mapper.Map<IEnumerable<Brinofen.Inventory.Services.Contracts.Requests.CustomCountTypeRequest>>(customCountTypes);
            // The whole mapped batch goes to the command service in one call, before any
            // subscriber is told.
            _stockCountLocationCommandService.InsertOrUpdateCustomCountType(request);
            // An empty mapped batch saves nothing to announce; each store in the batch is
            // notified once, and null items are skipped.
            if (request != null && request.Any())
            {
                //Update subscribers
                foreach (var entityId in request.Where(r => r != null).Select(r => r.EntityId).Distinct())
                {
                    // Items for stores 5, 5 and 7 produce two notifications, one for store 5 and
                    // one for store 7.
                    ApplicationHub.CountSettingsChanged(entityId);
                }
            }
        }
        #endregion
    }
}
