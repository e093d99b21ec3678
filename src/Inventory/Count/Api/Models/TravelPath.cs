/*
 * Models a count location with its items. Inbound maps come from entity location responses, and
 * outbound maps produce travel path requests.
 */
using AutoMapper;
using Brinofen.Inventory.Services.Contracts.Requests;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Web;

namespace Brinofen.Web.UI.Areas.Inventory.Count.Api.Models
{
    public class TravelPath : IConfigureAutoMapping
    {
        public long Id { get; set; }
        public string Location { get; set; }
        public string LocationType { get; set; }

        public IEnumerable<TravelPathItem> Items { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // Id is skipped, so the mapper leaves the request's Id at its default.
            config.CreateMap<TravelPath, TravelPathRequest>()
                .ForMember(x => x.Id, x => x.Ignore());

            // Member names differ here, so Items is filled explicitly from LocationItems.
            config.CreateMap<EntityLocationResponse, TravelPath>()
                .ForMember(x => x.Items, opt => opt.MapFrom(src => src.LocationItems));
        }
    }
}
