/*
 * Client model for one bulk prep item. Its mapping copies Id and Name by matching names and fills
 * ProductionCenter from the response's RouteName, which the controller then sorts by.
 */
using AutoMapper;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Inventory.Production.Api.Models
{
    public class BulkPrepItem : IConfigureAutoMapping
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string ProductionCenter { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<BulkPrepItemResponse, BulkPrepItem>()
                .ForMember(x => x.ProductionCenter, y => y.MapFrom(z => z.RouteName));
        }
    }
}
