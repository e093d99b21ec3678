/*
 * Carries one donatable item between the client and the server, and registers two AutoMapper maps:
 * from the service response by matching names, and to a stock adjustment request expressed in
 * waste units. That second map renames ItemID and WasteUom, multiplies UnitCount by
 * DonationToWasteConversion, and fixes the reason.
 */
using System;
using System.Linq.Expressions;
using AutoMapper;
using Brinofen.Inventory.Services.Contracts.Requests;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Inventory.Adjustments.Api.Models
{
    public class FoodDonationItem : IConfigureAutoMapping
    {
        public long ItemID { get; set; }
        public string ItemCode { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
        public string DonationUom { get; set; }
        public string WasteUom { get; set; }
        public decimal DonationToWasteConversion { get; set; }
        public decimal? UnitCount { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<FoodDonationItemResponse, FoodDonationItem>();

            config.CreateMap<FoodDonationItem, AdjustedItemRequest>()
                .ForMember(x => x.Id, opt => opt.MapFrom(y => y.ItemID))
                .ForMember(x => x.UnitUom, opt => opt.MapFrom(y => y.WasteUom))
                .ForMember(x => x.TotalUnits, opt => opt.MapFrom(y => y.UnitCount * y.DonationToWasteConversion))
                .ForMember(x => x.IsRaw, opt => opt.MapFrom(y => y.Type == "Raw" ? true : false))
                .ForMember(x => x.Reason, opt => opt.MapFrom(z=> Constants.FoodDonationReason));

        }
    }
}
