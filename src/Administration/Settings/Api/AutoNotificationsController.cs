using AutoMapper;
using Brinofen.Administration.Services.Contracts.CommandServices;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Administration.Services.Contracts.Requests;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Web.UI.Areas.Administration.Settings.Api.Models;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Web.UI.Config.WebApi;
using StructureMap;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Collections.Generic;
using System.Net;
using System.Web.Http;

namespace Brinofen.Web.UI.Areas.Administration.Settings.Api
{
    /// <summary>
    /// The class-level Permission covers every action here. Each action declares its own Route.
    /// </summary>
    [Permission(Task.Settings_Notifications_CanAccess)]
    public class AutoNotificationsController : RESTController
    {
        private readonly IMapper _mapper;
        private readonly IAutoNotificationQueryService _autoNotificationQueryService;
        private readonly IAutoNotificationCommandService _autoNotificationCommandService;
        private readonly IEntityCommandService _entityCommandService;
        private readonly IEntityQueryService _entityQueryService;

        public AutoNotificationsController(IMapper mapper, IUserAuthenticationQueryService userAuthenticationQueryService, IAutoNotificationQueryService autoNotificationQueryService, IAutoNotificationCommandService autoNotificationCommandService, IEntityCommandService entityCommandService, IEntityQueryService entityQueryService) : base(userAuthenticationQueryService)
        {
            _mapper = mapper;
            _autoNotificationQueryService = autoNotificationQueryService;
            _autoNotificationCommandService = autoNotificationCommandService;
            _entityCommandService = entityCommandService;
            _entityQueryService = entityQueryService;
        }

        /// <summary>
        /// Gets the auto notifications for given entity.
        /// </summary>
        /// <param name="entityId">EntityId param</param>
        /// <exception cref="NullArgumentException">An exception is thrown when a parameter is supplied a NULL value.</exception>
        /// <exception cref="InvalidArgumentException">An exception is thrown when a parameter is supplied a value that is zero or empty/white space(null rows).</exception>
        /// <exception cref="FailedRequestException">An exception is thrown when the Entity Service API request failed.</exception>
        /// <exception cref="InvalidArgumentException">An exception is thrown when a parameter is supplied a value that is:(1) equal to the default value for the parameter’s type or (2) a custom-defined value considered invalid.</exception>
        /// <exception cref="AssociatedBusinessRuleNotFoundException">An exception is thrown when an associated business rule is not found.</exception> 
        [Route("Api/Administration/Settings/AutoNotifications")]
        [SwaggerResponse(HttpStatusCode.OK, Description = "Request is successful.", Type = typeof(IEnumerable<Models.AutoNotifications>))]
        [SwaggerResponse(HttpStatusCode.Forbidden, Description = "User does not have access to specified store.")]
        public IEnumerable<Models.AutoNotifications> GetAutoNotifications(long entityId)
        {
            // Validated before the query, so a bad id never reaches the notification service.
            ThrowErrorIfEntityIdIsInvalid(entityId);

            IEnumerable<AutoNotificationResponse> notification = _autoNotificationQueryService.GetAutoNotifications(entityId);

            // Each AutoNotificationResponse is mapped through AutoMapper, and an empty result maps
            // to an empty sequence.
            return _mapper.Map<IEnumerable<Models.AutoNotifications>>(notification);
        }

        /// <summary>
        /// Posts the AutoNotificationEntityOverride.
        /// </summary>
        /// <param name="autoNotification">AutoNotifications param</param>
        /// <exception cref="NullArgumentException">An exception is thrown when a parameter is supplied a NULL value.</exception>
        /// <exception cref="InvalidArgumentException">An exception is thrown when a parameter is supplied a value that is zero or empty/white space(null rows).</exception>
        /// <exception cref="FailedRequestException">An exception is thrown when the Entity Service API request failed.</exception>
        /// <exception cref="InvalidArgumentException">An exception is thrown when a parameter is supplied a value that is:(1) equal to the default value for the parameter’s type or (2) a custom-defined value considered invalid.</exception>
        /// <exception cref="AssociatedBusinessRuleNotFoundException">An exception is thrown when an associated business rule is not found.</exception> 
        [Route("Api/Administration/Settings/AutoNotificationEntityOverride")]
        [SwaggerResponse(HttpStatusCode.OK, Description = "Request is successful.", Type = typeof(Boolean))]
        public Boolean PostAutoNotificationEntityOverride([FromBody] Models.AutoNotifications autoNotification)
        {
            // A null body throws here when EntityId is read, before the id check can run.
            ThrowErrorIfEntityIdIsInvalid(autoNotification.EntityId);

            // Only the notification id, the entity id and the Active flag are forwarded. Any other
            // values in the body are ignored.
            var request = new AutoNotificationEntityOverrideRequest
            {
                AutoNotificationId = autoNotification.Id,
                EntityId = autoNotification.EntityId,
                Active = autoNotification.Active
            };

            // The service's result is returned unchanged as the response body.
            return _autoNotificationCommandService.SaveAutoNotificationEntityOverride(request);
        }
        /// <summary>
        /// Both ids are simple types, so Web API binds them from the query string. Only entityID is
        /// validated here; languageID is passed on as given.
        /// </summary>
        [Route("Api/Administration/Settings/PostAutoNotificationEntityLanguage")]
        [SwaggerResponse(HttpStatusCode.OK, Description = "Request is successful.", Type = typeof(Boolean))]
        public void PostAutoNotificationEntityLanguage(long entityID, long languageID)
        {
            ThrowErrorIfEntityIdIsInvalid(entityID);

            // The preference is saved through the entity command service and is keyed by entity
            // alone, so it applies to the whole entity rather than to one notification.
            _entityCommandService.UpdateAutoNotificationLanguagePreference(entityID, languageID);
        }

        /// <summary>
        /// Returns the stored language id as a bare long. The id is bound from the query string.
        /// </summary>
        [Route("Api/Administration/Settings/GetAutoNotificationEntityLanguage")]
        [SwaggerResponse(HttpStatusCode.OK, Description = "Request is successful.", Type = typeof(Boolean))]
        public long GetAutoNotificationEntityLanguage(long entityID)
        {
            ThrowErrorIfEntityIdIsInvalid(entityID);

            return _entityQueryService.GetAutoNotificationLanguagePreference(entityID);
        }
    }
}
