/*
 * Holds the id, description and code of an inventory item, filled from InventoryItemResponse by
 * AutoMapper through matching member names.
 */
using AutoMapper;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Administration.ItemMaintenance.Api.Models
{
    public class InventoryItem : IConfigureAutoMapping
    {
        public long ItemId { get; set; }
        public string Description { get; set; }
        public string ItemCode { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<InventoryItemResponse, InventoryItem>();
        }
    }
}
