/*
 * Serves the item maintenance screen for a store entity. It lists an entity's items with their
 * settings, fetches one of them and reads a single inventory item. It also saves bulk setting
 * updates, multi-order ratios and favorite flags, and recalculates bill-of-materials cost. Reads
 * go through the inventory query service and AutoMapper, while writes build requests for the
 * inventory command service. Most actions first pass the entity id to the base controller's
 * ThrowErrorIfEntityIdIsInvalid. Percentage safety stock and order ratios are divided by 100
 * before they are passed on.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using AutoMapper;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.QueryServices;
using Brinofen.Web.UI.Areas.Administration.ItemMaintenance.Api.Models;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Web.UI.Areas.Inventory.Order.Api.Models;
using Brinofen.Web.UI.Config.WebApi;
using Swashbuckle.Swagger.Annotations;
using System.Net;
using Brinofen.Inventory.Services.Contracts.CommandServices;
using Brinofen.Inventory.Services.Contracts.Requests;
using Brinofen.Services.Shared.Exceptions;

namespace Brinofen.Web.UI.Areas.Administration.ItemMaintenance.Api
{
    public class ItemMaintenanceController : RESTController
    {
        private readonly IMapper _mapper;
        /// <summary>
        /// Supplies the signed-in user, whose mobile settings decide whether suggested quantities
        /// are shown.
        /// </summary>
        private readonly IAuthenticationService _authenticationService;
        private readonly IInventoryQueryService _inventoryQueryService;
        private readonly IInventoryItemCommandService _inventoryCommandService;

        /// <summary>
        /// userAuthenticationQueryService goes only to the base controller; the other services are
        /// kept for the actions.
        /// </summary>
        public ItemMaintenanceController(IMapper mapper, IAuthenticationService authenticationService, IInventoryQueryService inventoryQueryService, IUserAuthenticationQueryService userAuthenticationQueryService, IInventoryItemCommandService inventoryCommandService) : base(userAuthenticationQueryService)
        {
            _mapper = mapper;
            _authenticationService = authenticationService;
            _inventoryQueryService = inventoryQueryService;
            _inventoryCommandService = inventoryCommandService;
        }

        /// <summary>
        /// Returns every maintenance row of the entity, mapped one to one from the query service
        /// response.
        /// </summary>
        [Permission(Task.Administration_ItemMaintenance_CanAccess)]
        [Route("Api/Entity/{entityId}/Administration/ItemMaintenance")]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<EntityItemForMaintenance>))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "User does not have access to specified store.")]
        public IEnumerable<EntityItemForMaintenance> GetItemsForMaintenance(long entityId)
        {
            // The entity check runs before any data is read. The Swagger attributes document
            // Forbidden for a store the user cannot access.
            ThrowErrorIfEntityIdIsInvalid(entityId);

            var response = _inventoryQueryService.GetItemsForItemMaintenance(entityId);

            return _mapper.Map<IEnumerable<EntityItemForMaintenance>>(response);
        }


        [Permission(Task.Administration_ItemMaintenance_CanAccess)]
        [Route("Api/Entity/{entityId}/Administration/ItemMaintenance/{itemId}")]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(EntityItemForMaintenance))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "User does not have access to specified store.")]
        public EntityItemForMaintenance GetItemForMaintenance(long entityId, long itemId)
        {
            ThrowErrorIfEntityIdIsInvalid(entityId);
            // A zero itemId is rejected before the query runs, and the error names it "Supplied
            // parameter".
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(itemId, "Supplied parameter");

            // The full entity list is loaded and filtered in memory by ItemId. If no item matches,
            // FirstOrDefault yields null, and that null is what gets mapped.
            var response = _inventoryQueryService.GetItemsForItemMaintenance(entityId).FirstOrDefault(i => i.ItemId == itemId);

            return _mapper.Map<EntityItemForMaintenance>(response);
        }

        [Permission(Task.Administration_ItemMaintenance_CanAccess)]
        [Route("Api/Entity/{entityId}/Administration/MultiOrderRatio")]

        public void PostVendorEntityItemSetMultiOrderRatios(long entityId, [FromBody]EntityItemForMaintenance item)
        {
            ThrowErrorIfEntityIdIsInvalid(entityId);
            // Gathers the vendor entity item ids of all this entity's items, so posted ratios can
            // only target vendor items that belong to this entity.
            var entityVendorItemIds = _inventoryQueryService.GetItemsForItemMaintenance(entityId).SelectMany(i => i.MultiOrderRatios).Select(v => v.VendorEntityItemID).ToList();

            var multiOrderRatios = new List<KeyValuePair<long, decimal>>();
            // Every posted ratio is checked and converted before anything is saved. One unknown id
            // therefore aborts the whole request with no ratios written.
            foreach (var veItem in item.MultiOrderRatios)
            {
                if (!entityVendorItemIds.Contains(veItem.VendorEntityItemId))
                {
                    throw new MissingResourceException("Vendor entity item not found.");
                }

                // The posted OrderRatio is divided by 100 and paired with its vendor entity item
                // id.
                var ratio = veItem.OrderRatio / 100;
                multiOrderRatios.Add(new KeyValuePair<long, decimal>(veItem.VendorEntityItemId, ratio));
            }
            // All ratios go to the command service in a single call keyed by vendor entity item
            // id. The entity id served only for the check and for the list of allowed ids.
            _inventoryCommandService.SetMultiOrderRatios(multiOrderRatios);
        }


        [Route("Api/Entity/{entityId}/Administration/ShowSuggestedQuantities")]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(bool))]
        public bool GetIsConfiguredToShowSuggestedQuantities(long entityId)
        {
            // The answer comes from the current user's mobile configuration under
            // Ordering_ShowSuggestedDetails, not from the entity's item data.
            return _authenticationService.User.MobileSettings.GetConfiguration<bool>(ConfigurationType.Ordering_ShowSuggestedDetails);
        }

        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(decimal))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "User does not have access to specified store.")]
        public decimal PostRecalculateBOMCost(long itemId, long entityId, decimal? currentUnitCost)
        {
            ThrowErrorIfEntityIdIsInvalid(entityId);
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(itemId, "Supplied parameter");

            // currentUnitCost may be null and is passed through as given; the query service does
            // the cost calculation.
            return _inventoryQueryService.RecalculateBOMCost(itemId, entityId, currentUnitCost);
        }

        [Permission(Task.Administration_ItemMaintenance_CanAccess)]
        [Route("Api/Entity/{entityId}/Administration/EntityItemUpdates")]
        public void PostEntityItemUpdates([FromBody] IEnumerable<EntityItemForMaintenance> updates)
        {
            // Each distinct EntityId in the batch is checked before any request is built, so a
            // single bad entity rejects the whole batch. Every update carries its own entity.
            foreach (var updateEntityId in updates.Select(update => update.EntityId).Distinct())
            {
                ThrowErrorIfEntityIdIsInvalid(updateEntityId);
            }

            // Select is deferred, so the requests are built only when the command service
            // enumerates them. Safety stock is converted back from its display form by
            // GetEntityItemSafetyStockNumberByUnit.
            var entityItemUpdateRequests = updates.Select(update => new UpdateEntityItemRequest
                                                                    {
                                                                        EntityId = update.EntityId,
                                                                        ItemId = update.ItemId,
                                                                        IsSuggested = update.IsSuggestedItem,
                                                                        InventoryUnitCost = update.InventoryUnitCost,
                                                                        InventoryUnit = update.InventoryUnit,
                                                                        ReportingUom = update.ReportingUom,
                                                                        IsMaintenanceFavorite = update.IsMaintenanceFavorite,
                                                                        UPTAutoCalc = update.UPTAutoCalc,
                                                                        UPTQty = update.UPTQty,
                                                                        SafetyStockAutoCalc = update.SafetyStockAutoCalc,
                                                                        SafetyStockNumber = GetEntityItemSafetyStockNumberByUnit(update),
                                                                        SafetyStockUnit = update.SafetyStockUnit,
                                                                        BuildTo = update.BuildTo,
                                                                        DefaultOrderQuantity = update.DefaultOrderQuantity,
                                                                        ProcessingTime = update.ProcessingTime,
                                                                        IsProcessingTimeFromHO = update.IsProcessingTimeFromHO,
                                                                        UseProcessingTime = update.UseProcessingTime
                                                                    });

            _inventoryCommandService.PostEntityItemUpdates(entityItemUpdateRequests);
        }

        [Route("Api/Inventory/Item/{itemId}")]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(InventoryItem))]
        public InventoryItem GetInventoryItemById(long itemId)
        {
            // The item is looked up by id alone, so no entity check is made here.
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(itemId, "Supplied parameter");

            var response = _inventoryQueryService.GetInventoryItemById(itemId);
            return _mapper.Map<InventoryItem>(response);
        }

        /// <summary>
        /// Reverses the display scaling of the EntityItemForMaintenance mapping. When
        /// SafetyStockUnit equals the Percentage value, 25 becomes 0.25; for any other unit the
        /// number passes unchanged.
        /// </summary>
        private double GetEntityItemSafetyStockNumberByUnit(EntityItemForMaintenance item) => item.SafetyStockUnit == (int)SafetyStockNumberConfigurationEnum.Percentage ? item.SafetyStockNumber / 100 : item.SafetyStockNumber;

        [Permission(Task.Administration_ItemMaintenance_CanAccess)]
        public void PostEntityItemSetIsMaintenanceFavorite([FromBody]EntityItemForMaintenance item, bool isFavorite)
        {
            // Only EntityId, ItemId and the flag are copied into the request. isFavorite is a
            // simple parameter, so Web API binds it from the URI, and the body item's own
            // IsMaintenanceFavorite is not used.
            ThrowErrorIfEntityIdIsInvalid(item.EntityId);

            var request = new UpdateEntityItemRequest
            {
                EntityId = item.EntityId,
                ItemId = item.ItemId,
                IsMaintenanceFavorite = isFavorite
            };

            _inventoryCommandService.SetIsMaintenanceFavorite(request);
        }
    }
}
