/*
 * API model for one entry in the item-activity search result, filled from ItemActivityItemResponse
 * through the AutoMapper map that ConfigureAutoMapping registers.
 */
using AutoMapper;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using Swashbuckle.Swagger.Annotations;

namespace Brinofen.Web.UI.Areas.Inventory.ItemActivity.Api.Models
{
    public class ItemActivityItem : IConfigureAutoMapping
    {
        /// <summary>
        /// Id
        /// </summary>
        public long ItemId { get; set; }
        public string Name { get; set; }
        public string InventoryUnit { get; set; }
        public string ItemCode { get; set; }
        public bool IsRecipe { get; set; }
        public bool Discontinued { get; set; }
        /// <summary>
        /// The map matches members by name; a property here with no same-named source member keeps
        /// its default value.
        /// </summary>
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<ItemActivityItemResponse, ItemActivityItem>();
        }
    }
}
