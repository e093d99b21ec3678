/*
 * Returns a store's waste, sample or giveaway adjustment history for a date range, one action per
 * kind. Each action validates the entity id, loads translations for the current user's culture
 * into _translations, and parses the optional date strings. It then fetches the rows from the
 * adjustment service, maps them to InventoryAdjustmentItem with AutoMapper, and rewrites each
 * Reason through FormatReason. FormatReason reads _translations, so it works only after an action
 * has set that field in the same request.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using AutoMapper;
using Brinofen.Inventory.Services.Contracts.CommandServices;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.Requests;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Web.UI.Areas.Inventory.Adjustments.Api.Models;
using Brinofen.Web.UI.Config.Helpers;
using Brinofen.Web.UI.Config.Translations;
using Brinofen.Web.UI.Config.WebApi;
using Swashbuckle.Swagger.Annotations;
using Task = Brinofen.Web.UI.Areas.Core.Api.Models.Task;
using L10N = Brinofen.Web.UI.Areas.Inventory.Adjustments.Api.Models.L10N;

namespace Brinofen.Web.UI.Areas.Inventory.Adjustments.Api
{
	/// <summary>
	/// Access is declared against both the waste and the samples view permissions.
	/// </summary>
	[Permission(Task.Inventory_Adjustment_Waste_CanView)]
	[Permission(Task.Inventory_Adjustment_Samples_CanView)]
	[SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<InventoryAdjustmentItem>))]
	[SwaggerResponse(HttpStatusCode.Forbidden, "User does not have permission for this store.", null)]
	public class AdjustmentHistoryController : RESTController
	{
		private readonly IAuthenticationService _authenticationService;
		private readonly IInventoryAdjustmentService _wasteHistoryService;
		private readonly IMapper _mapper;
		private readonly ITranslationService _translationService;
		private readonly IEntityService _entityService;

		/// <summary>
		/// Holds per-request state: it is null until an action assigns it, and FormatReason depends
		/// on it.
		/// </summary>
		private L10N _translations;

		public AdjustmentHistoryController(
			IAuthenticationService authenticationService,
			IInventoryAdjustmentService wasteHistoryService,
			IUserAuthenticationQueryService userAuthenticationQueryService,
			ITranslationService translationService,
			IEntityService entityService,
			IMapper mapper) : base(userAuthenticationQueryService)
		{
			_authenticationService = authenticationService;
			_translationService = translationService;
			_wasteHistoryService = wasteHistoryService;
			_entityService = entityService;
			_mapper = mapper;
		}

		[Route("Api/Entity/{entityId}/Inventory/Waste/History")]
		public IEnumerable<InventoryAdjustmentItem> GetWasteHistory([FromUri] long entityId, [FromUri] string fromDate, [FromUri] string toDate)
		{
			// Rejects a bad entity id before the user, translations or service are touched.
			ThrowErrorIfEntityIdIsInvalid(entityId);
			var user = _authenticationService.User;
			_translations = _translationService.Translate<L10N>(user.Culture);

			// When AsDateTime yields null, the bound falls back to the current local time. With
			// both strings omitted, the range therefore runs from now to now.
			var dateFrom = DateHelper.AsDateTime(fromDate) ?? DateTime.Now;
			var dateTo = DateHelper.AsDateTime(toDate) ?? DateTime.Now;

			var response = _wasteHistoryService.GetWasteHistory(entityId, dateFrom, dateTo);
			var result = _mapper.Map<IEnumerable<InventoryAdjustmentItem>>(response);

			foreach(var item in result)
			{
				// Giveaway and sample rows get a translated label in place of their stored reason;
				// other rows keep the reason text unchanged.
				item.Reason = FormatReason(item.StockAdjustType, item.Reason);
			}

			return result;
		}

		[Route("Api/Entity/{entityId}/Inventory/Sample/History")]
		public IEnumerable<InventoryAdjustmentItem> GetSampleHistory([FromUri] long entityId, [FromUri] string fromDate, [FromUri] string toDate)
		{
			// Follows the same steps as the waste action but asks the service for sample history.
			ThrowErrorIfEntityIdIsInvalid(entityId);
			var user = _authenticationService.User;
			_translations = _translationService.Translate<L10N>(user.Culture);

			var dateFrom = DateHelper.AsDateTime(fromDate) ?? DateTime.Now;
			var dateTo = DateHelper.AsDateTime(toDate) ?? DateTime.Now;

			var response = _wasteHistoryService.GetSampleHistory(entityId, dateFrom, dateTo);
			var result = _mapper.Map<IEnumerable<InventoryAdjustmentItem>>(response);

			foreach (var item in result)
			{
				item.Reason = FormatReason(item.StockAdjustType, item.Reason);
			}

			return result;
		}

		[Route("Api/Entity/{entityId}/Inventory/Giveaways/History")]
		public IEnumerable<InventoryAdjustmentItem> GetGiveawayHistory([FromUri] long entityId, [FromUri] string fromDate, [FromUri] string toDate)
		{
			// Follows the same steps again, this time for giveaway history.
			ThrowErrorIfEntityIdIsInvalid(entityId);
			var user = _authenticationService.User;
			_translations = _translationService.Translate<L10N>(user.Culture);

			var dateFrom = DateHelper.AsDateTime(fromDate) ?? DateTime.Now;
			var dateTo = DateHelper.AsDateTime(toDate) ?? DateTime.Now;

			var response = _wasteHistoryService.GetGiveawayHistory(entityId, dateFrom, dateTo);
			var result = _mapper.Map<IEnumerable<InventoryAdjustmentItem>>(response);

			foreach (var item in result)
			{
				item.Reason = FormatReason(item.StockAdjustType, item.Reason);
			}

			return result;
		}

		/// <summary>
		/// Picks the displayed reason by adjustment type. For example, type Giveaway with reason
		/// "X" returns _translations.Giveaway, while any type other than Giveaway or Sample returns
		/// "X" as it came.
		/// </summary>
		private string FormatReason(InventoryAdjustmentStockAdjustType stockAdjustType, string reason)
		{
			if(stockAdjustType == InventoryAdjustmentStockAdjustType.Giveaway)
			{
				return _translations.Giveaway;
			}
			if(stockAdjustType == InventoryAdjustmentStockAdjustType.Sample)
			{
				return _translations.Sample;
			}
			return reason;
		}
	}
}
