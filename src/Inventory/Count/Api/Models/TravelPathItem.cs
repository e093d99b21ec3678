using AutoMapper;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Inventory.Count.Api.Models
{
    /// <summary>
    /// An item at a location of the travel path, with the counts it is counted in.
    /// </summary>
    public class TravelPathItem : IConfigureAutoMapping
    {
        public long ItemId { get; set; }
        public string ItemCode { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// One flag a count type, in CountType order from Spot to Monthly: "01100" is counted daily
        /// and weekly.
        /// </summary>
        public string Frequency { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<EntityLocationItemResponse, TravelPathItem>();
        }
    }
}
