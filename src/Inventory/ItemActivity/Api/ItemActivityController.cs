/*
 * Answers two item-activity queries for a store: a search for items with activity in a date range,
 * and the transaction rows of one item in that range. Both check the entity id first. Both replace
 * an end date equal to today's date with the store's current time, call the inventory query
 * service and map the responses to API models with AutoMapper. The detail query also translates
 * each row's line type and popup message for the current user's culture, filling {Name}
 * placeholders in the translated template from the row's pipe-separated Details pairs before
 * mapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;
using AutoMapper;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Web.UI.Areas.Inventory.ItemActivity.Api.Models;
using Brinofen.Web.UI.Config.WebApi;
using Swashbuckle.Swagger.Annotations;

namespace Brinofen.Web.UI.Areas.Inventory.ItemActivity.Api
{
    /// <summary>
    /// Item Activity
    /// </summary>
    public class ItemActivityController : RESTController
    {
        /// <summary>
        /// Used both as the base controller's page name and as the page whose translations
        /// GetItemActivityDetails fetches; it is the same string as the Translation attribute on
        /// the L10N model.
        /// </summary>
        private const string TranslationPageName = "ItemActivity";
        private readonly IMapper _mapper;
        private readonly IInventoryQueryService _inventoryQueryService;
        private readonly IAuthenticationService _authenticationService;
        private readonly ILocalisationQueryService _localisationQueryService;
        private readonly IEntityTimeQueryService _entityTimeQueryService;

        /// <summary>
        /// Controller Constructor
        /// </summary>
        /// <param name="authenticationService">authentication related operations</param>
        /// <param name="localisationQueryService">Localisation query service</param>
        /// <param name="userAuthenticationQueryService">Authentication query service (DI)</param>
        public ItemActivityController(IMapper mapper, IInventoryQueryService inventoryQueryService,
            IAuthenticationService authenticationService, ILocalisationQueryService localisationQueryService,
            IEntityTimeQueryService entityTimeQueryService, IUserAuthenticationQueryService userAuthenticationQueryService)
            : base(userAuthenticationQueryService, TranslationPageName, authenticationService, localisationQueryService)
        {
            _mapper = mapper;
            _inventoryQueryService = inventoryQueryService;
            _authenticationService = authenticationService;
            _localisationQueryService = localisationQueryService;
            _entityTimeQueryService = entityTimeQueryService;
        }

        /// <summary>
        /// Returns items for an entity that meet the search criteria
        /// </summary>
        /// <param name="searchText">Search terms</param>
        /// <param name="startDate">Date to search from</param>
        /// <param name="endDate">The date to search to</param>
        /// <returns>Items that meet the search criteria</returns>
        /// <response code="200">Request is successful.</response>  
        /// <response code="403">User does not have access to specified store.</response> 
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<ItemActivityItem>))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "User does not have access to specified store.")]
        [Route("Api/ItemActivity/Items")]
        public IEnumerable<ItemActivityItem> GetEntityItems([FromUri]long entityId, [FromUri]string searchText, [FromUri]DateTime startDate, [FromUri]DateTime endDate)
        {
            ThrowErrorIfEntityIdIsInvalid(entityId);

            var endDateTime = default(DateTime);
            // DateTime.Equals compares ticks, so only a value of exactly midnight on the server's
            // current date is replaced, and the store's current time then becomes the end,
            // covering activity up to now rather than stopping at the start of today. Any other
            // end date, including a later time today, passes through unchanged.
            endDateTime = endDate.Equals(DateTime.Today) ? _entityTimeQueryService.GetCurrentStoreTime(entityId) : endDate;

            var itemResponses = _inventoryQueryService.GetItemsForItemActivityByDateRange(entityId, searchText, startDate, endDateTime);
            return _mapper.Map<IEnumerable<ItemActivityItemResponse>, IEnumerable<ItemActivityItem>>(itemResponses);
        }

        /// <summary>
        /// Returns item transactions for the specified item
        /// </summary>
        /// <param name="itemId">Item id</param>
        /// <param name="startDate">Date to start retrieving transactions from</param>
        /// <param name="endDate">Date to to end retrieving transactions from</param>
        /// <param name="includeGiveaways">Should giveaways be included</param>
        /// <returns>Item transactions for the specified item</returns>
        /// <response code="200">Request is successful.</response>  
        /// <response code="403">User does not have access to specified store.</response> 
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<ItemActivityItemDetail>))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "User does not have access to specified store.")]
        [Route("Api/ItemActivity/Item")]
        public IEnumerable<ItemActivityItemDetail> GetItemActivityDetails([FromUri]long entityId, [FromUri]long itemId, [FromUri]DateTime startDate, [FromUri]DateTime endDate, [FromUri]bool includeGiveaways)
        {
            ThrowErrorIfEntityIdIsInvalid(entityId);
            // Besides the store check, itemId must be non-zero.
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(itemId, "itemId");

            var endDateTime = default(DateTime);
            // Same today-to-store-time substitution as in GetEntityItems.
            endDateTime = endDate.Equals(DateTime.Today) ? _entityTimeQueryService.GetCurrentStoreTime(entityId) : endDate;

            var itemActivityResponses = _inventoryQueryService.GetItemForItemActivityByDateRange(entityId, itemId, startDate, endDateTime, includeGiveaways);

            var user = _authenticationService.User;
            // The page dictionary for the signed-in user's culture is keyed by the raw LineType
            // and PopupMessage strings the query service returns.
            var localisations = _localisationQueryService.GetPageTranslation(TranslationPageName, user.Culture);

            var lineTypeTranslated = string.Empty;
            var popupMessageTranslated = string.Empty;

            // Rows are changed in place before the mapping below, so the mapped models carry the
            // translated text; Details is left as returned.
            foreach (var itemActivityResponse in itemActivityResponses)
            {
                // A line type with no dictionary entry yields an empty template, which
                // TranslateKeysWithValues turns into an empty string, so that row's type shows
                // blank. Popup messages follow the same rule.
                lineTypeTranslated = localisations.ContainsKey(itemActivityResponse.LineType) ? localisations[itemActivityResponse.LineType] : string.Empty;
                itemActivityResponse.LineType = TranslateKeysWithValues(lineTypeTranslated, itemActivityResponse.Details);

                popupMessageTranslated = localisations.ContainsKey(itemActivityResponse.PopupMessage) ? localisations[itemActivityResponse.PopupMessage] : string.Empty;
                itemActivityResponse.PopupMessage = TranslateKeysWithValues(popupMessageTranslated, itemActivityResponse.Details);
            }
            
            return _mapper.Map<IEnumerable<ItemActivityItemDetailsResponse>, IEnumerable<ItemActivityItemDetail>>(itemActivityResponses);
        }

        /// <summary>
        /// Fills a template's {Key} placeholders from a "Key=Value|Key=Value" string. A blank
        /// template returns empty, and blank details return the template unchanged. Example: "Ref:
        /// {TransferId}&lt;br/&gt;From Store: {FromStore}" with "TransferId=152|FromStore=Store 2"
        /// gives "Ref: 152&lt;br/&gt;From Store: Store 2".
        /// </summary>
        private string TranslateKeysWithValues(string templateKey, string detailsKeys)
        {
            if (string.IsNullOrWhiteSpace(templateKey))
                return string.Empty;

            if (string.IsNullOrWhiteSpace(detailsKeys))
                return templateKey;

            var keyValues = detailsKeys.Split(new[] { '|' });
            //{TransferId}<br/>From Store: {FromStore}<br/>From User: {FromUser}<br/>Received By: {ToUser}
            var resultContent = templateKey;

            foreach (var entry in keyValues)
            {
                // TransferId=152
                //FromStore=Corporate Office
                //FromUser=
                //ToUser=

                var keyValue = entry.Split(new[] { '=' });
                // "FromUser=" splits into two pieces with an empty value, so its placeholder is
                // replaced by nothing. An entry with no '=' gives one piece and one with two '='
                // gives three; both are skipped and their placeholders stay in the text.
                if ((keyValue.Length == 0) || ((keyValue.Length%2) != 0))
                {
                    // UNEXPECTED DATA
                    continue;
                }

                var key = "{" + keyValue[0] + "}";
                var value = keyValue[1];

                // String.Replace is ordinal and replaces every occurrence; a key absent from the
                // template changes nothing.
                resultContent = resultContent.Replace(key, value);
            }

            return resultContent;
        }
    }
}
