/*
 * Holds one vendor item for the assignment screens, with vendor details, introduction and
 * discontinue dates, status flags and its zone rules. The static ConfigureAutoMapping registers an
 * AutoMapper map from the service's VendorItemResponse. All members are settable virtual
 * properties.
 */
namespace Brinofen.Web.UI.Areas.Administration.AssignVendorItems.Api.Models
{
    using System;
    using System.Collections.Generic;

    using AutoMapper;

    using Brinofen.Inventory.Services.Contracts.Responses;
    using Brinofen.Services.Shared;

    public class VendorItem : IConfigureAutoMapping
    {
        public virtual long VendorItemId { get; set; }

        public virtual long ItemId { get; set; }

        public virtual long VendorId { get; set; }

        public virtual string VendorDescription { get; set; }

        public virtual string VendorCode { get; set; }

        public virtual string VendorName { get; set; }

        public virtual string PurchaseUnit { get; set; }

        public virtual DateTime? IntroductionDate { get; set; }

        public virtual DateTime? DiscontinueDate { get; set; }

        public virtual bool IsActive { get; set; }

        /// <summary>
        /// Set only when the item is mapped and never recomputed afterwards. For example, a
        /// DiscontinueDate of yesterday gives true, a null date gives false, and a date later today
        /// stays false until the item is mapped again.
        /// </summary>
        public virtual bool IsDiscontinued { get; set; }

        public virtual bool AnyActiveRules { get; set; }

        public virtual bool AnyUnAppliedRules { get; set; }

        public virtual IEnumerable<VendorItemRule> VendorItemZoneRule { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // Only IsDiscontinued is configured explicitly; the other members rely on AutoMapper
            // matching source and destination members by name. The comparison uses local
            // DateTime.Now, not UTC.
            config.CreateMap<VendorItemResponse, VendorItem>()
                .ForMember(x => x.IsDiscontinued, y => y.MapFrom(z => z.DiscontinueDate.HasValue && z.DiscontinueDate < DateTime.Now));

        }
    }
}
