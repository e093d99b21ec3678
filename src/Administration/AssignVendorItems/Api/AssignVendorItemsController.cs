/*
 * Exposes the vendor item assignment screen's API: it reads vendor items, zone types and zones,
 * lists a vendor code's rules, saves one rule and applies rules to an entity. Reads go to query
 * services and their responses are turned into API models by AutoMapper. A vendor code's rule list
 * merges zone rules and entity rules, and each rule is then filled in with names from further zone
 * or entity lookups. Saving uses the rule's RuleType string to choose between the zone and entity
 * command services, and the RuleType values set while listing are the ones that saving checks.
 */
using AutoMapper;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Foundation.Services.Contracts.Responses;
using Brinofen.Inventory.Services.Contracts.CommandServices;
using Brinofen.Inventory.Services.Contracts.Requests;
using Brinofen.Inventory.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Web.UI.Areas.Administration.AssignVendorItems.Api.Enums;
using Brinofen.Web.UI.Areas.Administration.AssignVendorItems.Api.Models;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Web.UI.Config.WebApi;
using Swashbuckle.Swagger.Annotations;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;

namespace Brinofen.Web.UI.Areas.Administration.AssignVendorItems.Api
{
    /// <summary>
    /// The permission applies to every action in the class; actions with their own Route attribute
    /// use that path instead of this base route.
    /// </summary>
    [Permission(Task.Administration_ManageVendorItemAssignment_Can_Access)]
    [Route("Administration/AssignVendorItems/Api/AssignVendorItems")]
    public class AssignVendorItemsController : RESTController
    {
        private readonly IMapper _mapper;
        private readonly IAuthenticationService _authenticationService;
        /// <summary>
        /// Zone rules and entity rules each have a separate query service and command service, and
        /// the controller keeps the two kinds apart until they are listed together.
        /// </summary>
        private readonly IVendorItemQueryService _vendorItemQueryService;
        private readonly IVendorItemZoneRuleQueryService _vendorItemZoneRuleQueryService;
        private readonly IVendorItemZoneRuleCommandsService _vendorItemZoneRuleCommandService;
        private readonly IVendorItemEntityRuleQueryService _vendorItemEntityRuleQueryService;
        private readonly IVendorItemEntityRuleCommandsService _vendorItemEntityRuleCommandService;
        private readonly IZoneQueryService _zoneQueryService;
        private readonly IEntityQueryService _entityQueryService;
        
        /// <summary>
        /// The user authentication service and an empty string go to the base controller; every
        /// other dependency is only stored.
        /// </summary>
        public AssignVendorItemsController(
            IMapper mapper, 
            IAuthenticationService authenticationService, 
            IVendorItemQueryService vendorItemQueryService, 
            IVendorItemZoneRuleQueryService vendorItemZoneRuleQueryService, 
            IVendorItemZoneRuleCommandsService vendorItemZoneRuleCommandService, 
            IVendorItemEntityRuleQueryService vendorItemEntityRuleQueryService, 
            IVendorItemEntityRuleCommandsService vendorItemEntityRuleCommandService, 
            IUserAuthenticationQueryService userAuthenticationQueryService, 
            IZoneQueryService zoneQueryService,
            IEntityQueryService entityQueryService) : base(userAuthenticationQueryService, string.Empty)
        {
            _mapper = mapper;
            _authenticationService = authenticationService;
            _vendorItemQueryService = vendorItemQueryService;
            _vendorItemZoneRuleQueryService = vendorItemZoneRuleQueryService;
            _vendorItemZoneRuleCommandService = vendorItemZoneRuleCommandService;
            _vendorItemEntityRuleQueryService = vendorItemEntityRuleQueryService;
            _vendorItemEntityRuleCommandService = vendorItemEntityRuleCommandService;
            _zoneQueryService = zoneQueryService;
            _entityQueryService = entityQueryService;
        }

        /// <summary>
        /// Get the Vendor Item specified by the VendorItemId. 
        /// </summary>
        /// <returns></returns>
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(Models.VendorItem))]
        public VendorItem GetByVendorItemId([FromUri]long vendorItemId)
        {
            // The id is validated before the query service is called, so a rejected id never
            // reaches the service.
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(vendorItemId, "Supplied parameter");
            VendorItemResponse response = _vendorItemQueryService.GetByVendorItemId(vendorItemId);
            // The service response is mapped into the API VendorItem model that the Swagger
            // attribute documents.
            return _mapper.Map<VendorItem>(response);
        }

        /// <summary>
        /// Get all Vendor Items of National Vendors
        /// </summary>
        /// <returns></returns>
        public IEnumerable<VendorItem> GetVendorItemsForThoseVendorsThatAreDesignatedAsNationalVendors()
        {
            // Takes no input, so no validation runs before the query.
            IEnumerable<VendorItemResponse> vendorItems = _vendorItemQueryService.GetVendorItemsForThoseVendorsThatAreDesignatedAsNationalVendors();
            return _mapper.Map<IEnumerable<VendorItem>>(vendorItems);
        }

        /// <summary>
        /// Get all vendor item rules list of a vendor code
        /// </summary>
        /// <param name="vendorCode"></param>
        /// <returns></returns>
        [Route("Administration/AssignVendorItems/Api/AssignVendorItems/GetVendorItemRulesListByVendorCode")]
        public IEnumerable<VendorItemRule> GetVendorItemRulesListByVendorCode([FromUri] string vendorCode)
        {
            // Validating once here covers both helper calls, which use the same vendor code.
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(vendorCode, "Supplied parameter");
            IEnumerable<VendorItemRule> zoneRuleList = GetVendorItemZoneRules(vendorCode);
            IEnumerable<VendorItemRule> entityRuleList = GetVendorItemEntityRules(vendorCode);
            // Zone rules come first and entity rules follow them; both lists have already been
            // filled in by the helpers below.
            return zoneRuleList.Concat(entityRuleList);
        }
        
        /// <summary>
        /// Has no route of its own, so it is reached through the class-level route; the name
        /// fragment is passed unchanged to the zone query service.
        /// </summary>
        public IEnumerable<ZoneType> GetZoneTypesContains([FromUri] string zoneTypeName)
        {
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(zoneTypeName, "Supplied parameter");
            IEnumerable<ZoneTypeResponse> zoneTypeResponse = _zoneQueryService.GetZoneTypesContains(zoneTypeName);
            return _mapper.Map<IEnumerable<ZoneType>>(zoneTypeResponse);
        }

        /// <summary>
        /// A zone type name is passed through, and each zone response is mapped to the Zone model.
        /// </summary>
        [Route("Administration/AssignVendorItems/Api/AssignVendorItems/GetZonesByZoneType")]
        public IEnumerable<Zone> GetZonesByZoneType([FromUri]string zoneTypeName)
        {
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(zoneTypeName, "Supplied parameter");
            IEnumerable<ZoneResponse> zoneResponse = _zoneQueryService.GetByZoneType(zoneTypeName);
            return _mapper.Map<IEnumerable<Zone>>(zoneResponse);
        }

        /// <summary>
        /// Create or update the vendor item rule
        /// </summary>
        /// <param name="vizRule"></param>
        /// <returns></returns>
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(long))]
        public long PostVendorItemRule([FromBody]VendorItemRule vizRule)
        {
            // Stays 0 when RuleType is neither "Zone" nor "Restaurant", in which case nothing is
            // saved and 0 is returned.
            long vendorItemRuleId = 0;
            // Dates of a rule being deleted are sent as received; only live rules get their dates
            // normalised.
            if (!vizRule.Deleted)
            {
                // ActiveDate is cut to midnight and ExpirationDate is moved to 23:59:00 of its own
                // day, so an expiration at 08:15 becomes 23:59 that day; null dates stay null
                // because of the ?. operator.
                vizRule.ActiveDate = vizRule.ActiveDate?.Date;
                vizRule.ExpirationDate = vizRule.ExpirationDate?.Date.AddHours(23).AddMinutes(59);
            }
            // ApplyDate is cleared on every save, deleted or not, so the client cannot set it
            // through this call.
            vizRule.ApplyDate = null;
            // RuleType is a string compared with the enum member names, so it must match "Zone" or
            // "Restaurant" exactly, including case.
            if (vizRule.RuleType == RuleType.Zone.ToString())
            {
                // Uses the VendorItemRule to VendorItemZoneRuleRequest map registered in
                // VendorItemRule.ConfigureAutoMapping.
                var mappedVendorExceptionRule = _mapper.Map<VendorItemRule, VendorItemZoneRuleRequest>(vizRule);
                // SaveOrUpdate's return value becomes the action's result.
                vendorItemRuleId = _vendorItemZoneRuleCommandService.SaveOrUpdate(mappedVendorExceptionRule);
            }
            else if (vizRule.RuleType == RuleType.Restaurant.ToString())
            {
                // Restaurant rules are stored as entity rules through the entity request map.
                var mappedVendorExceptionRule = _mapper.Map<VendorItemRule, VendorItemEntityRuleRequest>(vizRule);
                vendorItemRuleId = _vendorItemEntityRuleCommandService.SaveOrUpdate(mappedVendorExceptionRule);
            }
            return vendorItemRuleId;
        }

        /// <summary>
        /// Apply the vendor item rules of a vendor code to an entity
        /// </summary>
        [SwaggerResponse(HttpStatusCode.Forbidden, "User does not have access to specified store.", null)]
        public void PostApplyRule([FromUri]string vendorCode, [FromUri]long entityId)
        {
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(vendorCode, "Supplied parameter");
            // The Swagger attribute above documents a Forbidden response for a store the user
            // cannot access.
            ThrowErrorIfEntityIdIsInvalid(entityId);
            // Runs only after both inputs have passed validation.
            _vendorItemEntityRuleCommandService.ApplyRule(vendorCode, entityId);
        }

        /// <summary>
        /// Makes one entity rule query, then one entity lookup per rule to fill EntityName, so N
        /// rules cost N+1 service calls.
        /// </summary>
        private IEnumerable<VendorItemRule> GetVendorItemEntityRules(string vendorCode)
        {
            IEnumerable<VendorItemEntityRuleResponse> entityRuleResponse = _vendorItemEntityRuleQueryService.GetListByVendorCode(vendorCode);
            IEnumerable<VendorItemRule> entityRuleList = _mapper.Map<IEnumerable<VendorItemRule>>(entityRuleResponse);
            // The loop changes the mapped objects in place, which relies on the mapped collection
            // yielding the same objects when GetVendorItemRulesListByVendorCode enumerates it
            // again.
            foreach(var entityRule in entityRuleList)
            {
                // The "Restaurant" tag makes PostVendorItemRule send this rule back to the entity
                // command service when it is edited.
                entityRule.RuleType = RuleType.Restaurant.ToString();
                entityRule.EntityName = _entityQueryService.GetById(entityRule.EntityId).Name;
            }
            return entityRuleList;
        }
        /// <summary>
        /// Makes one zone rule query, then one zone lookup per rule; each lookup fills both the
        /// zone name and its zone type name.
        /// </summary>
        private IEnumerable<VendorItemRule> GetVendorItemZoneRules(string vendorCode)
        {
            IEnumerable<VendorItemZoneRuleResponse> zoneRuleResponse = _vendorItemZoneRuleQueryService.GetListByVendorCode(vendorCode);
            IEnumerable<VendorItemRule> zoneRuleList = _mapper.Map<IEnumerable<VendorItemRule>>(zoneRuleResponse);
            foreach (var zoneRule in zoneRuleList)
            {
                ZoneResponse zoneInfo = _zoneQueryService.GetById(zoneRule.ZoneId);
                zoneRule.ZoneName = zoneInfo.ZoneName;
                zoneRule.ZoneTypeName = zoneInfo.ZoneType.ZoneTypeName;
                // The "Zone" tag makes PostVendorItemRule send this rule back to the zone command
                // service.
                zoneRule.RuleType = RuleType.Zone.ToString();
            }
            return zoneRuleList;
        }
    }
}
