using AutoMapper;
using Brinofen.Inventory.Services.Contracts.Requests;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Inventory.Count.Api.Models
{
    /// <summary>
    /// A new count frequency for one item at one location of a store's travel path.
    /// </summary>
    public class TravelPathFrequencyUpdate : IConfigureAutoMapping
    {
        public long EntityId { get; set; }
        public long ItemId { get; set; }
        public long LocationId { get; set; }

        /// <summary>
        /// As <see cref="TravelPathItem.Frequency"/>.
        /// </summary>
        public string Frequency { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<TravelPathFrequencyUpdate, UpdateInventoryCountFrequencyRequest>();
        }
    }
}
