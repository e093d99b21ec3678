/*
 * Holds one vendor item record for a given entity and registers two AutoMapper maps into it, one
 * from VendorEntityItemResponse and one from VendorEntityItemRequest. The response map renames the
 * ID-suffixed fields and the comment field, scales the order ratio and derives IsActive. The
 * request map copies by name only. So the same properties can carry differently scaled values
 * depending on which source built the object.
 */
using AutoMapper;
using Brinofen.Inventory.Services.Contracts.Requests;
using Brinofen.Inventory.Services.Contracts.Responses;
using System;

namespace Brinofen.Web.UI.Areas.Inventory.Order.Api.Models
{
    /// <summary>
    /// Brinofen.Web.UI.Areas.Inventory.Order.Api.VendorEntityItem
    /// Namespace-level class containing vendor entity item data
    /// </summary>
    public class VendorEntityItem : Brinofen.Services.Shared.IConfigureAutoMapping
    {
        public long EntityId { get; set; }
        public long VendorId { get; set; }
        public long ItemId { get; set; }
        public long VendorEntityItemId { get; set; }
        public string VendorName { get; set; }
        public string VendorCode { get; set; }       
        public string VendorDescription { get; set; }
        /// <summary>
        /// Multiplied by 100 when built from a response, so 0.25 becomes 25, but copied unchanged
        /// when built from a request.
        /// </summary>
        public decimal OrderRatio { get; set; }
        public bool IsNew { get; set; }
        public string IsNewItemComment { get; set; }
        /// <summary>
        /// True only when the response's DiscontinueDateOverridden is 0 or 1. Any other value, such
        /// as 2, gives false.
        /// </summary>
        public bool IsActive { get; set; }
        public DateTime? IntroductionDate { get; set; }
        public DateTime? DiscontinueDate { get; set; }

        /// <summary>
        /// Configures/modifies the AutoMapper settings for the current type
        /// </summary>
        /// <param name="config"></param>
        public static void ConfigureAutoMapping(AutoMapper.IMapperConfigurationExpression config)
        {
            config.CreateMap<VendorEntityItemResponse, VendorEntityItem>()
                    .ForMember(x => x.EntityId, y => y.MapFrom(z => z.EntityID))
                    .ForMember(x => x.VendorId, y => y.MapFrom(z => z.VendorID))
                    .ForMember(x => x.ItemId, y => y.MapFrom(z => z.ItemID))
                    .ForMember(x => x.OrderRatio, y => y.MapFrom(z => z.OrderRatio * 100))
                    .ForMember(x => x.VendorEntityItemId, y => y.MapFrom(z => z.VendorEntityItemID))
                    .ForMember(x => x.IsNew, y => y.MapFrom(z => z.IsNew))
                    .ForMember(x => x.IsNewItemComment, y => y.MapFrom(z => z.IsNewItemComments))
                    .ForMember(x => x.IsActive, y => y.MapFrom(z => z.DiscontinueDateOverridden == 0 || z.DiscontinueDateOverridden == 1))
                ;

            // Uses name matching only, so no ID renaming, ratio scaling or IsActive rule applies
            // here.
            config.CreateMap<VendorEntityItemRequest, VendorEntityItem>();
        }
    }
}
