/*
 * Serves the web API for store inventory adjustments: waste, sampling and food donation, plus
 * lookups of finalized and closed days. Each action validates the store id, then either reads from
 * a query service and maps the result to view models with AutoMapper, or maps the submitted items
 * to adjustment requests. A post resolves the apply date, looks up that store's trading day for
 * the date, and sends the adjustment stamped with the current user and the day's calendar date. A
 * food donation post records the donation, then the waste adjustment, then queues a mobile event,
 * in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;
using AutoMapper;
using Brinofen.Administration.Services.Contracts.Requests;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Financial.Services.Contracts.QueryServices;
using Brinofen.Foundation.Services.Contracts.Messages;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Foundation.Services.Contracts.Responses;
using Brinofen.Inventory.Services.Contracts.CommandServices;
using Brinofen.Inventory.Services.Contracts.Enums;
using Brinofen.Inventory.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.Requests;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.MessageQueuing;
using Brinofen.MessageQueuing.Messages;
using Brinofen.MessageQueuing.Queues;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Web.UI.Areas.Inventory.Adjustments.Api.Models;
using Brinofen.Web.UI.Config.Helpers;
using Brinofen.Web.UI.Config.WebApi;
using Swashbuckle.Swagger.Annotations;
using InventoryAdjustmentStockAdjustType = Brinofen.Inventory.Services.Contracts.Enums.InventoryAdjustmentStockAdjustType;

namespace Brinofen.Web.UI.Areas.Inventory.Adjustments.Api
{
    [SwaggerResponse(HttpStatusCode.Forbidden, description: "User does not have access to specified store.")]
    public class AdjustmentController : RESTController
    {
        #region Fields

        private readonly IWasteListQueryService _wasteListQueryService;
        private readonly IFoodDonationQueryService _foodDonationQueryService;
        private readonly IFoodDonationCommandService _foodDonationCommandService;
        private readonly IAdjustmentCommandService _adjustmentCommandService;
        /// <summary>
        /// Resolves an apply date to the store's trading day; that day's CalendarDay becomes the
        /// BusinessDate of every posted adjustment and of the donation event message.
        /// </summary>
        private readonly IMxDayQueryService _dayQueryService;
        private readonly IMapper _mapper;
        /// <summary>
        /// Supplies the current user whose Id and UserName are stamped on each adjustment posted by
        /// this controller.
        /// </summary>
        private readonly IAuthenticationService _authenticationService;
        private readonly IPeriodDetailQueryService _periodDetailQueryService;
        private readonly IBankingCloseQueryService _bankingCloseQueryService;
        #endregion

        private readonly IEntityService _entityService;

        #region Constructor
        /// <summary>
        /// userAuthenticationQueryService is only passed to the base class and is not kept in a
        /// field here.
        /// </summary>
        public AdjustmentController(IWasteListQueryService wasteListQueryService,
            IFoodDonationQueryService foodDonationQueryService,
            IFoodDonationCommandService foodDonationCommandService,
            IAdjustmentCommandService adjustmentCommandService,
            IMxDayQueryService dayQueryService,
            IMapper mapper,
            IAuthenticationService authenticationService,
            IUserAuthenticationQueryService userAuthenticationQueryService,
            IPeriodDetailQueryService periodDetailQueryService,
            IBankingCloseQueryService bankingCloseQueryService,
            IEntityService entityService)
            : base(userAuthenticationQueryService)
        {
            _wasteListQueryService = wasteListQueryService;
            _foodDonationQueryService = foodDonationQueryService;
            _foodDonationCommandService = foodDonationCommandService;
            _adjustmentCommandService = adjustmentCommandService;
            _dayQueryService = dayQueryService;
            _mapper = mapper;
            _authenticationService = authenticationService;
            _periodDetailQueryService = periodDetailQueryService;
            _bankingCloseQueryService = bankingCloseQueryService;

            _entityService = entityService;
        }
        #endregion

        #region Waste
        /// <summary>
        /// Retreives list of waste reasons
        /// </summary>
        /// <param name="entityId">Store identifier.</param>
        /// <returns><see cref="DropdownListItem">waste reasons</see> by EntityID</returns>
        [Route("Api/Entity/{entityId}/Inventory/WasteReasons")]
        [Permission(Task.Inventory_Adjustment_Waste_CanView)]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<DropDownListItemResponse>))]
        public IEnumerable<DropdownListItem> GetWasteReasons(long entityId)
        {
            IEnumerable<DropDownListItemResponse> wasteReasonResponses = _wasteListQueryService.GetWasteReasons(entityId);
            return _mapper.Map<IEnumerable<DropdownListItem>>(wasteReasonResponses);
        }

        [Route("Api/Entity/{entityId}/Inventory/WasteItems")]
        [Permission(Task.Inventory_Adjustment_Waste_CanView)]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<WastedItemCount>))]
        public IEnumerable<WastedItemCount> GetWasteItemsLimited([FromUri] int entityId, [FromUri] string filter)
        {
            ThrowErrorIfEntityIdIsInvalid(entityId);
            // The query service is given a limit of 100 matches for the filter within this store.
            WasteableItemsResponse wasteableItemsResponse = _wasteListQueryService.FindWasteItemsByEntity(entityId, filter, 100);

            WasteItems wasteItems = _mapper.Map<WasteItems>(wasteableItemsResponse);

            // Inventory items come first, so the cap of 100 falls on sales items. For example, 80
            // inventory and 50 sales matches return all 80 inventory items and the first 20 sales
            // items.
            var items = wasteItems.InventoryItems.Concat(wasteItems.SalesItems).Take(100);

            return items;
        }

        [Route("Api/Entity/{entityId}/Inventory/Waste")]
        [Permission(Task.Inventory_Adjustment_Waste_CanView)]
        public void PostWasteItems([FromUri] long entityId, [FromBody] IEnumerable<WastedItemCount> items, [FromUri] string applyDate)
        {
            // If either guard throws, nothing is read or written, so a rejected request leaves no
            // partial adjustment.
            ThrowErrorIfEntityIdIsInvalid(entityId);
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(items, "Supplied parameter");

            // When applyDate is missing or DateHelper cannot turn it into a date, the server's
            // current local time is used as both ApplyDate and the date for the trading-day
            // lookup.
            var date = DateHelper.AsDateTime(applyDate) ?? DateTime.Now;
            var user = _authenticationService.User;
            // ToList materializes the mapping once, so the request carries a concrete list rather
            // than a deferred projection.
            var adjustedItemRequests = _mapper.Map<IEnumerable<WastedItemCount>, IEnumerable<AdjustedItemRequest>>(items).ToList();
            // The trading day is looked up for the same date and store that go on the request, so
            // BusinessDate matches the applied date's trading day.
            var day = _dayQueryService.GetForTradingDate(new MxDayRequest()
            {
                Date = date,
                EntityId = entityId
            });
            {
                // Same request shape as the sampling post; only AdjustmentType differs, and Waste
                // here makes the service treat these counts as waste.
                _adjustmentCommandService.AdjustItems(new AdjustedItemsRequest
                {
                    UserId = user.Id,
                    UserName = user.UserName,
                    ApplyDate = date,
                    EntityId = entityId,
                    BusinessDate = day.CalendarDay,
                    Items = adjustedItemRequests,
                    AdjustmentType = InventoryAdjustmentStockAdjustType.Waste
                });
            }
        }

        /// <summary>
        /// Follows the same steps as PostWasteItems but is gated by the samples permission and
        /// records the items as Sampling.
        /// </summary>
        [Route("Api/Entity/{entityId}/Inventory/Sample")]
        [Permission(Task.Inventory_Adjustment_Samples_CanView)]
        public void PostSamplingItems([FromUri] long entityId, [FromBody] IEnumerable<WastedItemCount> items, [FromUri] string applyDate)
        {
            ThrowErrorIfEntityIdIsInvalid(entityId);
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(items, "Supplied parameter");

            var date = DateHelper.AsDateTime(applyDate) ?? DateTime.Now;
            var user = _authenticationService.User;
            var adjustedItemRequests = _mapper.Map<IEnumerable<WastedItemCount>, IEnumerable<AdjustedItemRequest>>(items).ToList();
            var day = _dayQueryService.GetForTradingDate(new MxDayRequest()
            {
                Date = date,
                EntityId = entityId
            });
            {
                _adjustmentCommandService.AdjustItems(new AdjustedItemsRequest
                {
                    UserId = user.Id,
                    UserName = user.UserName,
                    ApplyDate = date,
                    EntityId = entityId,
                    BusinessDate = day.CalendarDay,
                    Items = adjustedItemRequests,
                    AdjustmentType = InventoryAdjustmentStockAdjustType.Sampling
                });
            }
        }

        [Route("Api/Entity/{entityId}/Inventory/SamplingItems")]
        [Permission(Task.Inventory_Adjustment_Samples_CanView)]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<WastedItemCount>))]
        public IEnumerable<WastedItemCount> GetSamplingItemsLimited([FromUri] long entityId, [FromUri] string filter)
        {
            ThrowErrorIfEntityIdIsInvalid(entityId);
            // Uses the sampling search rather than the waste search, with the same limit of 100
            // and the same inventory-first cap below.
            WasteableItemsResponse wasteableItemsResponse = _wasteListQueryService.FindSamplingItemsByEntity(entityId, filter, 100);

            WasteItems sampleItems = _mapper.Map<WasteItems>(wasteableItemsResponse);

            var items = sampleItems.InventoryItems.Concat(sampleItems.SalesItems).Take(100);
            return items;
        }

        #endregion

        #region Food Donation

        [Route("Api/Entity/{entityId}/Inventory/FoodDonationItems")]
        [Permission(Task.Inventory_Adjustment_FoodDonations_CanAccess)]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<FoodDonationItem>))]
        public IEnumerable<FoodDonationItem> GetFoodDonationItems(long entityId)
        {
            ThrowErrorIfEntityIdIsInvalid(entityId);
            // Lists the items the store can donate; each carries the donation unit, the waste unit
            // and the conversion between them that the post uses.
            IEnumerable<FoodDonationItemResponse> foodDonationItemResponses = _foodDonationQueryService.GetFoodDonationItems(entityId);
            return _mapper.Map<IEnumerable<FoodDonationItem>>(foodDonationItemResponses);
        }


        [Route("Api/Entity/{entityId}/Inventory/FoodDonation")]
        [Permission(Task.Inventory_Adjustment_FoodDonations_CanAccess)]
        public void PostFoodDonationItems([FromUri] long entityId, [FromBody] IEnumerable<FoodDonationItem> items, [FromUri] string applyDate)
        {
            ThrowErrorIfEntityIdIsInvalid(entityId);
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(items, "Supplied parameter");

            var date = DateHelper.AsDateTime(applyDate) ?? DateTime.Now;
            var user = _authenticationService.User;
            // This mapping expresses each item in waste units: UnitCount 3 with
            // DonationToWasteConversion 12 becomes TotalUnits 36 in WasteUom, while the donation
            // request below keeps 3 in DonationUom.
            var adjustedItemRequests = _mapper.Map<IEnumerable<FoodDonationItem>, IEnumerable<AdjustedItemRequest>>(items).ToList();


            var day = _dayQueryService.GetForTradingDate(new MxDayRequest()
            {
                Date = date,
                EntityId = entityId
            });

            // Items is a deferred Select, so the projection runs only when the donation service
            // enumerates it; any item whose UnitCount is null makes .Value throw
            // InvalidOperationException at that point.
            var foodDonationRequest = new FoodDonationRequest
            {
                EntityId = entityId,
                ApplyDate = date,
                PartnerName = "FDC",
                Items = items.Select(fdi => new FoodDonationRequestItem()
                {
                    ItemId = fdi.ItemID,
                    ItemCode = fdi.ItemCode,
                    Description = fdi.Description,
                    Type = fdi.Type,
                    Uom = fdi.DonationUom,
                    Quantity = fdi.UnitCount.Value
                })
            };

            // The donation is recorded before the stock adjustment, so if recording throws, no
            // adjustment is made and no message is sent.
            _foodDonationCommandService.RecordDonation(foodDonationRequest);

            // A donation reduces stock as a Waste adjustment; the mapped items carry the fixed
            // food-donation reason that tells them apart from ordinary waste.
            _adjustmentCommandService.AdjustItems(new AdjustedItemsRequest
            {
                UserId = user.Id,
                UserName = user.UserName,
                ApplyDate = date,
                EntityId = entityId,
                BusinessDate = day.CalendarDay,
                Items = adjustedItemRequests,
                AdjustmentType = InventoryAdjustmentStockAdjustType.Waste
            });

            {
                // The message carries the trading day's calendar date, as the adjustment does, and
                // uses the Waste event type.
                var message = new MobileEventMessage
                {
                    EntityId = (int)entityId,
                    BusinessDay = day.CalendarDay,
                    EventDrivenType = (short)EventDrivenType.Waste
                };

                // Sent only after both the donation and the adjustment calls return, so the mobile
                // queue is told about a waste change that has already been applied.
                MessageUtility.Send(message, MxQueueType.MobileQueue);
            }

        }

        /// <summary>
        /// This action and GetClosedDays share one route; Web API picks between them by which query
        /// parameters are supplied (entityId alone versus entityId with startDate and endDate).
        /// </summary>
        [Route("Inventory/Adjustments/Api/Adjustment")]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(DateTime))]
        public DateTime? GetLastFinalizedDayByEntity([FromUri] long entityId)
        {
            ThrowErrorIfEntityIdIsInvalid(entityId);
            // The result is nullable and is passed back unchanged, so a store with no matching
            // authorised close yields null.
            return _bankingCloseQueryService.GetLastAuthorisedBankingCloseDayByEntity(
                entityId);
        }
        
        [Route("Inventory/Adjustments/Api/Adjustment")]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(ISet<DateTime>))]
        public ISet<DateTime> GetClosedDays(long entityId, DateTime startDate, DateTime endDate)
        {
            ThrowErrorIfEntityIdIsInvalid(entityId);
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(startDate, "startDate");
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(endDate, "endDate");
            
            var closedDaysForWeekDateRange = _periodDetailQueryService.GetClosedDaysForWeekDateRange(new GetClosedDaysForWeekDateRangeRequest
            {
                EntityId = entityId,
                StartDate = startDate,
                EndDate = endDate
            });

            var closedDays = closedDaysForWeekDateRange.ClosedDays;

            // Duplicate DayDate values collapse into one set entry; DateTime equality compares
            // ticks, so the same date with different times stays as separate entries.
            return new HashSet<DateTime>(closedDays.Select(x=>x.DayDate));
        }
        #endregion
    }
}
