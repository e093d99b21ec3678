/*
 * Copies per-store item settings (UPT or safety stock) from one store to another and writes an
 * audit record of each copy. Each action runs in the same order: both store ids are validated,
 * both store names are read, the inventory command service copies the settings, and an audit event
 * is written naming both stores. Because the audit comes last, a copy that throws leaves no audit
 * record. Each action returns true on success, and failures surface as exceptions.
 */
using System.Net;
using System.Web.Http;
using AutoMapper;
using Brinofen.Web.UI.Config.WebApi;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.CommandServices;
using Brinofen.Inventory.Services.Contracts.QueryServices;
using Brinofen.Services.Shared;
using Brinofen.Services.Shared.Contracts;
using Brinofen.Web.UI.Areas.Administration.ItemSettings.Api.Models;
using Brinofen.Services.Shared.Auditing.Enums;
using Brinofen.Services.Shared.Auditing.Interfaces;
using Swashbuckle.Swagger.Annotations;

namespace Brinofen.Web.UI.Areas.Administration.ItemSettings.Api
{
    public class ItemSettingsController : RESTController
    {
        private readonly IMapper _mapper;
        private readonly IAuthenticationService _authenticationService;
        private readonly IEntityQueryService _entityService;
        private readonly IAuditService _auditService;
        private readonly IInventoryItemCommandService _inventoryItemCommandService;
        
        public ItemSettingsController(IMapper mapper, 
            IAuthenticationService authenticationService, 
            IUserAuthenticationQueryService userAuthenticationQueryService, 
            IEntityQueryService entityService, 
            IAuditService auditService, 
            IInventoryItemCommandService inventoryItemCommandService) 
            : base(userAuthenticationQueryService)
        {
            _mapper = mapper;
            _authenticationService = authenticationService;
            _entityService = entityService;
            _auditService = auditService;
            _inventoryItemCommandService = inventoryItemCommandService;
        }

        [HttpGet]
        [Permission(Task.Administration_ItemSettings_CanCopyUPT)]
        [Route("Api/ItemSettings/CopyUptSettings")]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(bool))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "User does not have access to specified store.")]
        public bool CopyUptSettings([FromUri]long forEntityId, [FromUri]long fromEntityId)
        {
            // Both stores are checked before any lookup or copy, so an invalid id stops the
            // request before any data changes.
            ThrowErrorIfEntityIdIsInvalid(forEntityId);
            ThrowErrorIfEntityIdIsInvalid(fromEntityId);
            
            // Names are read before the copy so the audit message can include them.
            var storeName = _entityService.GetById(forEntityId).Name;
            var sourceStoreName = _entityService.GetById(fromEntityId).Name;

            _inventoryItemCommandService.CopyEntityUptSettings(fromSourceEntityId: fromEntityId, toDestinationEntityId: forEntityId);

            var auditUser = GetAuditUser(forEntityId);
            // For example, copying from store 12 to store 34 gives "Copied UPT settings from
            // source 'North (id:12)' to 'South (id:34)'.".
            var message = $"Copied UPT settings from source '{sourceStoreName} (id:{fromEntityId})' to '{storeName} (id:{forEntityId})'.";

            // The event type is the same for both copy actions. They are told apart only by the
            // area text and the message.
            _auditService.AuditEvent(auditUser, AuditEvent.GlobalTransactionUpdate, "Mobile Admin / Copy Items UPT Settings", message);
            
            return true;
        }
        
        [HttpGet]
        [Permission(Task.Administration_ItemSettings_CanCopySafetyStock)]
        [Route("Api/ItemSettings/CopySafetyStockSettings")]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(bool))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "User does not have access to specified store.")]
        public bool CopySafetyStockSettings([FromUri]long forEntityId, [FromUri]long fromEntityId)
        {
            ThrowErrorIfEntityIdIsInvalid(forEntityId);
            ThrowErrorIfEntityIdIsInvalid(fromEntityId);

            var storeName = _entityService.GetById(forEntityId).Name;
            var sourceStoreName = _entityService.GetById(fromEntityId).Name;
            
            _inventoryItemCommandService.CopyEntitySafetyStockSettings(fromSourceEntityId: fromEntityId, toDestinationEntityId: forEntityId);

            var auditUser = GetAuditUser(forEntityId);
            var message = $"Copied Safety Stock settings from source '{sourceStoreName} (id:{fromEntityId})' to '{storeName} (id:{forEntityId})'.";

            // Written only after CopyEntitySafetyStockSettings has returned without throwing.
            _auditService.AuditEvent(auditUser, AuditEvent.GlobalTransactionUpdate, "Mobile Admin / Copy Items Safety Stock Settings", message);
            
            return true;
        }

        /// <summary>
        /// Builds the audit identity from the signed-in user. EntityId holds the user's base
        /// entity, while CurrentEntityId and CurrentEntityName describe the destination store of
        /// the copy. The destination name is read again here, separately from the caller's lookup.
        /// </summary>
        private AuditUser GetAuditUser(long forEntityId)
        {
            var businessUser = _authenticationService.User;
            var storeName = _entityService.GetById(forEntityId).Name;

            var auditUser = new AuditUser
            {
                Id = businessUser.Id,
                EntityId = businessUser.EntityIdBase,
                UserName = businessUser.UserName,
                CurrentEntityId = forEntityId,
                CurrentEntityName = storeName,
                FirstName = businessUser.FirstName,
                LastName = businessUser.LastName
            };
            return auditUser;
        }
    }
}
