/*
 * Carries both zone rules and entity (restaurant) rules in one API shape, and its RuleType string
 * tells the two apart. Maps are registered from both kinds of service response into this model and
 * from this model into both kinds of save request.
 */
using AutoMapper;
using Brinofen.Foundation.Services.Contracts.Responses;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using System;
namespace Brinofen.Web.UI.Areas.Administration.AssignVendorItems.Api.Models
{

    public class VendorItemRule : IConfigureAutoMapping
    {
        #region Inner Public Variables
        public virtual long VendorItemRuleId { get; set; }

        public virtual string VendorCode { get; set; }

        public virtual long EntityId { get; set; }

        public virtual string EntityName { get; set; }

        /// <summary>
        /// Read by the zone-rule path; the entity-rule path reads EntityId instead.
        /// </summary>
        public virtual int ZoneId { get; set; }

        public virtual int ZoneTypeId { get; set; }

        public virtual string Rule { get; set; }

        /// <summary>
        /// Holds "Zone" or "Restaurant"; the controller sets it when listing rules and checks it
        /// when saving them.
        /// </summary>
        public virtual string RuleType { get; set; }

        public virtual DateTime? ActiveDate { get; set; }

        public virtual DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// Always set to null by PostVendorItemRule before the rule is saved.
        /// </summary>
        public virtual DateTime? ApplyDate { get; set; }

        public virtual DateTime? UpdatedDate { get; set; }

        public virtual string UpdatedBy { get; set; }

        public virtual string ZoneName { get; set; }

        public virtual string ZoneTypeName { get; set; }

        public virtual bool Deleted { get; set; }

        public virtual bool IsExpired { get; set; }

        public virtual long? VendorId { get; set; }

        public virtual string VendorName { get; set; }

        #endregion
        /// <summary>
        /// All four maps match properties by name, since no member is configured by hand.
        /// </summary>
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<VendorItemZoneRuleResponse, VendorItemRule>();
            config.CreateMap<VendorItemRule, Brinofen.Inventory.Services.Contracts.Requests.VendorItemZoneRuleRequest>();
            config.CreateMap<VendorItemEntityRuleResponse, VendorItemRule>();
            config.CreateMap<VendorItemRule, Brinofen.Inventory.Services.Contracts.Requests.VendorItemEntityRuleRequest>();
        }
    }
}
