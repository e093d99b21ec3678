/*
 * A sales item priced for one entity, holding the entity and item ids, code, description and unit
 * price. Only the service response maps into it, so it serves as a read-only view.
 */
using AutoMapper;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using Newtonsoft.Json;
using System.Web;
using Brinofen.Web.UI.Config.Converters;

namespace Brinofen.Web.UI.Areas.Inventory.Api.Models
{
    public class EntitySalesItem : IConfigureAutoMapping
    {
        public long EntityID { get; set; }
        public long SalesItemID { get; set; }
        public string ItemCode { get; set; }
        public string Description { get; set; }
        public decimal SalesUnitPrice { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // No reverse map exists, so this model can't be turned back into a service type here.
            config.CreateMap<EntitySalesItemResponse, EntitySalesItem>();
        }
    }
}
