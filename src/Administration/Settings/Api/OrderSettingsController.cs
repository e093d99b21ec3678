using Brinofen.Administration.Services.Contracts.CommandServices;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Services.Shared.Auditing.Enums;
using Brinofen.Services.Shared.Contracts;
using Brinofen.Services.Shared.Auditing.Interfaces;
using Brinofen.Web.UI.Areas.Administration.Settings.Api.Models;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Web.UI.Config.WebApi;
using StructureMap;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Net;
using System.Web.Http;

namespace Brinofen.Web.UI.Areas.Administration.Settings.Api
{
    /// <summary>
    /// Reads and writes two ordering options for one entity. A write reaches the entity service and
    /// the audit log only when a value differs from what is stored.
    /// </summary>
    [Route("Administration/Settings/Api/OrderSettings")]
    public class OrderSettingsController : RESTController
    {
        private readonly IAuthorizationService _authorizationService;
        private readonly IAuthenticationService _authenticationService;
        private readonly IEntityQueryService _entityService;
        private readonly IEntityCommandService _entityCommandService;
        private readonly IAuditService _auditService;

        public OrderSettingsController(IAuthorizationService authorizationService,
            IAuthenticationService authenticationService,
            IUserAuthenticationQueryService userAuthenticationQueryService,
            IEntityQueryService entityService,
            IEntityCommandService entityCommandService,
            IAuditService auditService)
            : base(userAuthenticationQueryService)
        {
            _authorizationService = authorizationService;
            _authenticationService = authenticationService;
            _entityService = entityService;
            _entityCommandService = entityCommandService;
            _auditService = auditService;
        }

        /// <summary>
        /// Returns the order settings for the specified entity.
        /// </summary>
        /// <param name="entityId">The identifier of the entity for which the order settings should be returned.</param>
        /// <returns>The specified entity's order settings.</returns>
        /// <exception cref="NullArgumentException">An exception is thrown when a parameter is supplied a NULL value.</exception>
        /// <exception cref="InvalidArgumentException">An exception is thrown when a parameter is supplied a value that is zero or empty/white space(null rows).</exception>
        /// <exception cref="FailedRequestException">An exception is thrown when the Entity Service API request failed.</exception>
        /// <exception cref="InvalidArgumentException">An exception is thrown when a parameter is supplied a value that is:(1) equal to the default value for the parameter’s type or (2) a custom-defined value considered invalid.</exception>
        /// <exception cref="AssociatedBusinessRuleNotFoundException">An exception is thrown when an associated business rule is not found.</exception> 
        [Permission(Task.Administration_Settings_CanZeroSuggestedQuantity, Task.Administration_Settings_CanEditBuildTo)]
        [SwaggerResponse(HttpStatusCode.OK, Description = "Request is successful.", Type = typeof(OrderSettings))]
        [SwaggerResponse(HttpStatusCode.Forbidden, Description = "User does not have access to specified store.")]
        public OrderSettings GetOrderSettings([FromUri] long entityId)
        {
            // Checked before the lookup, so an invalid id fails here rather than inside the entity
            // service.
            ThrowErrorIfEntityIdIsInvalid(entityId);

            Brinofen.Administration.Services.Contracts.Responses.EntityResponse entity = _entityService.GetById(entityId);

            // CanEditBuildTo is stored as a number and cast straight to the enum. A number with no
            // named member is returned as that number.
            return new OrderSettings
            {
                EntityId = entity.Id,
                ZeroSuggestedQty = entity.CanZeroSuggestedQty,
                BuildToColumn = (BuildToColumnOptions)entity.CanEditBuildTo
            };
        }

        /// <summary>
        /// Updates the order settings for the specified entity.
        /// </summary>
        /// <param name="orderSettings">The new order settings to save.</param>
        /// <exception cref="NullArgumentException">An exception is thrown when a parameter is supplied a NULL value.</exception>
        /// <exception cref="InvalidArgumentException">An exception is thrown when a parameter is supplied a value that is zero or empty/white space(null rows).</exception>
        /// <exception cref="FailedRequestException">An exception is thrown when the Entity Service API request failed.</exception>
        /// <exception cref="InvalidArgumentException">An exception is thrown when a parameter is supplied a value that is:(1) equal to the default value for the parameter’s type or (2) a custom-defined value considered invalid.</exception>
        /// <exception cref="AssociatedBusinessRuleNotFoundException">An exception is thrown when an associated business rule is not found.</exception> 
        [Permission(Task.Administration_Settings_CanZeroSuggestedQuantity, Task.Administration_Settings_CanEditBuildTo)]
        [SwaggerResponse(HttpStatusCode.Forbidden, Description = "User does not have access to specified store.")]
        public void PostOrderSettings([FromBody] OrderSettings orderSettings)
        {
            // Must run before the next line, which dereferences orderSettings to read EntityId.
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(orderSettings, "Supplied parameter");
            ThrowErrorIfEntityIdIsInvalid(orderSettings.EntityId);

            // The stored values are read so that the update and the audit below can be skipped
            // when nothing changed.
            Brinofen.Administration.Services.Contracts.Responses.EntityResponse entity = _entityService.GetById(orderSettings.EntityId);

            // Sending the same values again writes nothing and leaves no audit entry. The enum is
            // compared as a byte, the same form in which it is saved.
            if (entity.CanZeroSuggestedQty != orderSettings.ZeroSuggestedQty ||
                entity.CanEditBuildTo != (byte)orderSettings.BuildToColumn)
            {
                // The update runs first, so if it throws, no audit event is recorded for a change
                // that did not happen.
                _entityCommandService.UpdateOrderSettings(orderSettings.EntityId,
                                                          orderSettings.ZeroSuggestedQty,
                                                          (byte)orderSettings.BuildToColumn);

                // This looks the entity up a second time to get its name for the audit record.
                AuditUser auditUser = GetAuditUser(orderSettings.EntityId);
                // The description is fixed text and does not say which setting changed or to what.
                var desc = String.Format("Entity order settings updated via mobile order settings.");
                _auditService.AuditEvent(auditUser, AuditEvent.EntityChanged, "Mobile Settings / Order Settings", desc);
            }
        }

        /// <summary>
        /// Gets an audit user with entity facilitating the change
        /// </summary>
        /// <param name="forEntityId">Entity id associated with the changes</param>
        /// <returns></returns>
        private AuditUser GetAuditUser(long forEntityId)
        {
            // The audit user mixes two entities. EntityId is the signed-in user's base entity,
            // while CurrentEntityId and CurrentEntityName are the entity whose settings changed.
            Core.Api.Models.BusinessUser user = _authenticationService.User;
            string entityName = _entityService.GetById(forEntityId).Name;
            return new AuditUser
            {
                Id = user.Id,
                EntityId = user.EntityIdBase,
                UserName = user.UserName,
                CurrentEntityId = forEntityId,
                CurrentEntityName = entityName,
                FirstName = user.FirstName,
                LastName = user.LastName
            };
        }
    }
}
