/*
 * Lets administrators read, count, stop, update and delete item allocations, and the class
 * attribute requires viewing permission for the whole controller. Each write action follows the
 * same order. It guards its inputs, then looks up the allocation to get its entity and passes that
 * entity to the base class's entity check. It then runs one command on the inventory command
 * service and finally writes an audit record built from the signed-in user. Because the audit
 * comes last, a command that throws leaves no audit entry, and a guard or check that throws stops
 * the action before any data changes.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Web.Http;
using AutoMapper;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.QueryServices;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Administration.ItemAllocation.Api.Models;
using Brinofen.Web.UI.Config.WebApi;
using Swashbuckle.Swagger.Annotations;
using Task = Brinofen.Web.UI.Areas.Core.Api.Models.Task;
using Brinofen.Inventory.Services.Contracts.CommandServices;
using Brinofen.Services.Shared.Auditing.Interfaces;
using Brinofen.Services.Shared.Auditing.Enums;
using Brinofen.Services.Shared.Contracts;

namespace Brinofen.Web.UI.Areas.Administration.ItemAllocation.Api
{

    /// <summary>
    /// ItemAllocationController
    /// </summary>
    /// <seealso cref="RESTController" />
    [Permission(Task.Administration_Allocations_CanView)]
    public class ItemAllocationController : RESTController
    {
        #region Fields

        private readonly IMapper _mapper;
        private readonly IAuthenticationService _authenticationService;
        private readonly IInventoryQueryService _inventoryQueryService;
        private readonly IInventoryItemCommandService _inventoryItemCommandService;  
        /// <summary>
        /// Receives one audit record after each stop, update or delete.
        /// </summary>
        private readonly IAuditService _auditService;

        #endregion

        #region Constructor

        /// <summary>
        /// ItemAllocationController
        /// </summary>
        /// <param name="mapper">The mapper.</param>
        /// <param name="authenticationService">The authentication service.</param>
        /// <param name="inventoryQueryService">The inventory query service.</param>
        /// <param name="userAuthenticationQueryService"></param>
        public ItemAllocationController(
            IMapper mapper
            , IAuthenticationService authenticationService
            , IInventoryQueryService inventoryQueryService
            , IInventoryItemCommandService inventoryItemCommandService
            , IUserAuthenticationQueryService userAuthenticationQueryService,
                        IAuditService auditService)
            : base(userAuthenticationQueryService, "")
        {
            _mapper = mapper;
            _authenticationService = authenticationService;
            _inventoryQueryService = inventoryQueryService;
            _inventoryItemCommandService = inventoryItemCommandService;
            _auditService = auditService;
        }


        #endregion

        /// <summary>
        /// Gets the allocation items.
        /// </summary>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="bussinessDay">The bussiness day.</param>
        [Route("Api/Entity/{entityId}/Administration/ItemAllocation")]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<VendorEntityItemAllocation>))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "User does not have access to specified store.")]
        public IEnumerable<VendorEntityItemAllocation> GetAllocationItems(long entityId, DateTime bussinessDay)
        {
            // Documented as answering Forbidden when the user has no access to the store; it runs
            // before the date guard and the query.
            ThrowErrorIfEntityIdIsInvalid(entityId);
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(bussinessDay, "Supplied parameter");


            var allocations = _inventoryQueryService.GetAllocations(entityId, bussinessDay);
            return _mapper.Map<IEnumerable<VendorEntityItemAllocation>>(allocations);
        }

        /// <summary>
        /// Counts the allocations that the query service matches on the item code and the date
        /// range; each of the three inputs is guarded first.
        /// </summary>
        [Route("Api/Entity/{entityId}/Administration/ItemAllocationCount")]
        public int GetMatchingAllocationsCount(string vendorItemCode, DateTime allocationStartDate, DateTime allocationEndDate)
        {
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(vendorItemCode, "vendorItemCode");
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(allocationStartDate, "allocationStartDate");
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(allocationEndDate, "allocationEndDate");

            var matchingAllocationCount = _inventoryQueryService.GetMatchingAllocationsCount(vendorItemCode, allocationStartDate, allocationEndDate);
            return matchingAllocationCount;
        }

        /// <summary>
        /// Stops the given allocation together with the allocations the command service treats as
        /// matching it; the vendor item code is guarded and written into the audit note but is not
        /// passed to the command.
        /// </summary>
        [Route("Api/Entity/{entityId}/Administration/StopItemAllocation")]
        public void PostStopAllocationAndMatchingAllocations(long allocationId, string vendorItemCode)
        {
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(allocationId, "allocationId");
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(vendorItemCode, "vendorItemCode");
            // The allocation is loaded only to read its EntityId, so the entity check applies to
            // the store that owns the allocation, not to one supplied by the caller.
            ThrowErrorIfEntityIdIsInvalid(_inventoryQueryService.GetAllocationById(allocationId).EntityId);

            var user = _authenticationService.User;
            _inventoryItemCommandService.StopAllocationAndMatchingAllocations(allocationId, user.UserName);

           var auditEvent = AuditEvent.Inventory_Allocation_Stopped_By_User;
            var auditComment = "Allocation Stopped";
            // Both CurrentEntityId and EntityId come from the user's MobileSettings, so the audit
            // is tied to the user's current entity, which may differ from the allocation's entity
            // checked above.
            var auditUser = new AuditUser() { FirstName = user.FirstName, LastName = user.LastName, UserName = user.UserName, CurrentEntityId = user.MobileSettings.EntityId, CurrentEntityName = user.MobileSettings.EntityName, EntityId = user.MobileSettings.EntityId };
            // For item code A1 and user name user1 the note reads "Allocation for Item Code A1
            // Stopped By user1 ", including the trailing space.
            var note = $"Allocation for Item Code {vendorItemCode} Stopped By {user.UserName} ";
            _auditService.AuditEvent(auditUser, auditEvent, auditComment, note);
        }

        /// <summary>
        /// Sets a new quantity and date on one allocation; quantity is not guarded, so zero or a
        /// negative number reaches the command service.
        /// </summary>
        [Route("Api/Administration/PostUpdateAllocation")]
        public void PostUpdateAllocation(long allocationId, int quantity, DateTime date, string vendorItemCode)
        {
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(allocationId, "allocationId");
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(vendorItemCode, "vendorItemCode");
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(date, "date");
            // As in the stop action, the entity that owns the stored allocation is what gets
            // checked.
            ThrowErrorIfEntityIdIsInvalid(_inventoryQueryService.GetAllocationById(allocationId).EntityId);
            var user = _authenticationService.User;
            _inventoryItemCommandService.UpdateAllocationManually(allocationId, quantity, date, user.UserName);
            var auditEvent = AuditEvent.Inventory_Allocation_Modified_By_User;
            var auditComment = "Allocation Updated";
            var auditUser = new AuditUser() { FirstName = user.FirstName, LastName = user.LastName, UserName = user.UserName, CurrentEntityId = user.MobileSettings.EntityId, CurrentEntityName = user.MobileSettings.EntityName, EntityId = user.MobileSettings.EntityId };
            var note = $"Allocation for Item Code {vendorItemCode} Updated By {user.UserName} ";
            _auditService.AuditEvent(auditUser, auditEvent, auditComment, note);        
        }

        /// <summary>
        /// Works on an allocation detail rather than an allocation: the detail id is used both to
        /// find the owning entity and to delete, while the store number and item code only feed the
        /// guards and the audit note.
        /// </summary>
        [Route("Api/Administration/DeleteStoreItemAllocation")]
        public void DeleteStoreItemAllocation(long allocationDetailId, string storeNumber, string vendorItemCode)
        {
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(allocationDetailId, "allocationDetailId");
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(storeNumber, "storeNumber");
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(vendorItemCode, "vendorItemCode");
            ThrowErrorIfEntityIdIsInvalid(_inventoryQueryService.GetAllocationByDetailId(allocationDetailId).EntityId);
            var user = _authenticationService.User;
            _inventoryItemCommandService.DeleteAllocationByAllocationDetailId(allocationDetailId);
            var auditEvent = AuditEvent.Inventory_Allocation_Removed_By_User;
            var auditComment = $"Allocation Deleted";
            var auditUser = new AuditUser() { FirstName = user.FirstName, LastName = user.LastName, UserName = user.UserName, CurrentEntityId = user.MobileSettings.EntityId, CurrentEntityName = user.MobileSettings.EntityName, EntityId = user.MobileSettings.EntityId };
            // For item code A1, store 12 and user name user1 the note reads "Allocations for Item
            // Code A1 for Store 12, Deleted By user1 ".
            var note = $"Allocations for Item Code {vendorItemCode} for Store {storeNumber}, Deleted By {user.UserName} ";
            _auditService.AuditEvent(auditUser, auditEvent, auditComment, note);
        }
    }
}
