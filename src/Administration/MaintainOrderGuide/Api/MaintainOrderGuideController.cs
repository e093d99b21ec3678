/*
 * Exposes an order-guide Web API with two actions: cloning one store's vendor order guides into
 * another, and bulk-saving vendor item rows. Both actions check every entity id they receive
 * before calling the inventory command service, so a check that throws stops the request before
 * any data changes. Cloning then looks up both store names and writes an audit event. The event is
 * attributed to the signed-in user, with the target store set as the current entity.
 */
using AutoMapper;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.CommandServices;
using Brinofen.Inventory.Services.Contracts.Requests;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared.Auditing.Enums;
using Brinofen.Services.Shared.Auditing.Interfaces;
using Brinofen.Services.Shared.Contracts;
using Brinofen.Web.UI.Areas.Administration.Settings.Api;
using Brinofen.Web.UI.Areas.Administration.Settings.Api.Models;
using Brinofen.Web.UI.Areas.Administration.MobileOrderGuide.Api.Models;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Web.UI.Areas.Inventory.Order.Api.Models;
using Brinofen.Web.UI.Areas.Inventory.Order.Api.Models.Response;
using Brinofen.Web.UI.Config.Extensions;
using Brinofen.Web.UI.Config.WebApi;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;

namespace Brinofen.Web.UI.Areas.Administration.MaintainOrderGuide.Api {
    [Route("Administration/MaintainOrderGuide/Api/MaintainOrderGuide")]
    public class MaintainOrderGuideController : RESTController {
        private readonly IMapper _mapper;
        private readonly IAuthenticationService _authenticationService;
        private readonly IEntityQueryService _entityService;
        private readonly IVendorEntityCommandService _vendorEntityCommandService;
        private readonly IAuditService _auditService;

        public MaintainOrderGuideController(IMapper mapper,
                                  IAuthenticationService authenticationService,
                                  IUserAuthenticationQueryService userAuthenticationQueryService,
                                  IEntityQueryService entityService,
                                  IVendorEntityCommandService vendorEntityCommandService,
                                  IAuditService auditService) : base(userAuthenticationQueryService) {
            _mapper = mapper;
            _authenticationService = authenticationService;
            _entityService = entityService;
            _vendorEntityCommandService = vendorEntityCommandService;
            _auditService = auditService;
        }
        
        /// <summary>
        /// Success is signalled only by returning true. A failed check or a failing command
        /// surfaces as an exception, never as false.
        /// </summary>
        [Permission(Task.Administration_MaintainOrderGuide_CanClone)]
        [HttpGet]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(bool))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "User does not have access to specified store.")]
        public bool CloneOrderGuide([FromUri] long forEntityId,
                                     [FromUri] long fromEntityId,
                                     [FromUri] IEnumerable<long> vendors) {
            ThrowErrorIfEntityIdIsInvalid(forEntityId);
            ThrowErrorIfEntityIdIsInvalid(fromEntityId);
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(vendors, "Supplied parameter");

            // The clone runs before the name lookups and the audit. If the clone throws, nothing
            // is audited.
            _vendorEntityCommandService.CloneEntityOrderGuide(forEntityId, fromEntityId, vendors);

            var forEntityName = _entityService.GetById(forEntityId).Name;
            var fromEntityName = _entityService.GetById(fromEntityId).Name;

            // Builds the vendor list for the audit text. For vendors 3 and 9, cloned from store 10
            // named A into store 20 named B, the message reads "Cloned VendorIDs [3, 9] from
            // source 'A (id:10)' to 'B (id:20)'."
            var vendorIds = string.Join(", ", vendors);

            // The audit user carries the target store, so the event is recorded against
            // forEntityId, not the source store.
            var auditUser = GetAuditUser(forEntityId);
            var message = $"Cloned VendorIDs [{vendorIds}] from source '{fromEntityName} (id:{fromEntityId})' to '{forEntityName} (id:{forEntityId})'.";
            _auditService.AuditEvent(auditUser, AuditEvent.ADM_OrderGuide_CloneMobileOrderGuide, "Mobile Order Guide / Cloned", message);

            return true;
        }

        [Permission(Task.Administration_MaintainOrderGuide_CanAccess)]
        public void PostVendorEntityItemUpdates([FromBody] IEnumerable<VendorEntityItem> updates) {
            // Null and empty batches are both rejected before any entity check or command call.
            if (updates == null || !updates.Any()) {
                throw new ArgumentException(nameof(updates));
            }

            // Distinct checks each entity once per batch. Updates for entities 5, 5 and 7 lead to
            // checks on 5 and 7 only.
            foreach (var entityId in updates.Select(update => update.EntityId).Distinct()) {
                ThrowErrorIfEntityIdIsInvalid(entityId);
            }

            // Builds a lazy query, so the rows are produced only when the command service
            // enumerates them. The client's VendorCode is sent as the request's ItemCode.
            var requests = updates.Select(update => new VendorEntityItemRequest {
                VendorEntityItemID = update.VendorEntityItemId,
                ItemID = update.ItemId,
                EntityID = update.EntityId,
                VendorID = update.VendorId,
                ItemCode = update.VendorCode,
                IsActive = update.IsActive
            });

            _vendorEntityCommandService.UpdateVendorEntityItems(requests);
        }

        /// <summary>
        /// Combines the authenticated user's own identity and base entity with the store being
        /// acted on. GetAuditUser fetches the target store's name itself, separately from any
        /// lookup the caller has already made.
        /// </summary>
        private AuditUser GetAuditUser(long forEntityId) {
            var authenticatedUser = _authenticationService.User;
            var entityName = _entityService.GetById(forEntityId).Name;

            var auditUser = new AuditUser {
                Id = authenticatedUser.Id,
                EntityId = authenticatedUser.EntityIdBase,
                UserName = authenticatedUser.UserName,
                CurrentEntityId = forEntityId,
                CurrentEntityName = entityName,
                FirstName = authenticatedUser.FirstName,
                LastName = authenticatedUser.LastName
            };
            return auditUser;
        }
    }
}
