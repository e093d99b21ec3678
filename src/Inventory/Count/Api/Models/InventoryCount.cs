using AutoMapper;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using System.Collections.Generic;

namespace Brinofen.Web.UI.Areas.Inventory.Count.Api.Models
{
    /// <summary>
    /// One stock count: its header and the locations of the travel path with their items.
    /// </summary>
    public class InventoryCount : IConfigureAutoMapping
    {
        public InventoryCountHeader Header { get; set; }

        public IEnumerable<TravelPath> Locations { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<InventoryCountResponse, InventoryCount>();
        }
    }
}
