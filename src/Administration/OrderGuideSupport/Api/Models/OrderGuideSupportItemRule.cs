/*
 * Describes one vendor item rule shown by the order guide support screen. It holds the rule's
 * level and its place in the level order, the entity, the vendor code, the rule text and optional
 * active and expiration dates. AutoMapper fills it from VendorItemRuleResponse by matching member
 * names.
 */
using System;
using AutoMapper;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Administration.OrderGuideSupport.Api.Models
{
    public class OrderGuideSupportItemRule : IConfigureAutoMapping
    {
        public virtual int RuleLevelOrder { get; set; }
        public virtual string RuleLevel { get; set; }
        public virtual string Entity { get; set; }
        public virtual string VendorCode { get; set; }
        public virtual string Rule { get; set; }

        public virtual DateTime? ActiveDate { get; set; }
        public virtual DateTime? ExpirationDate { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<VendorItemRuleResponse, OrderGuideSupportItemRule>();
        }
    }


}
