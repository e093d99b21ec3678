/*
 * Client model for editing one bulk prep item's Refills, Waste, YieldVariance and Total. It maps
 * to the service request and back from the service response, scaling those four figures by 100
 * each way.
 */
using AutoMapper;
using Brinofen.Inventory.Services.Contracts.Requests;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Inventory.Production.Api.Models
{
    public class BulkPrepItemMaintenance : IConfigureAutoMapping
    {
        public long Id { get; set; }

        public long BulkPrepItemId { get; set; }

        public long EntityId { get; set; }

        public decimal Refills { get; set; }

        public decimal Waste { get; set; }

        public decimal YieldVariance { get; set; }

        public decimal Total { get; set; }

        public string Name { get; set; }

        public string ProductionCenter { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // Outgoing values are divided by 100, so a Refills of 12.5 from the client is sent as
            // 0.125. Members not listed here are mapped by matching names.
            config.CreateMap<BulkPrepItemMaintenance, BulkPrepItemMaintenanceRequest>()
                .ForMember(x => x.Refills, y => y.MapFrom(z => z.Refills / 100))
                .ForMember(x => x.YieldVariance, y => y.MapFrom(z => z.YieldVariance / 100))
                .ForMember(x => x.Waste, y => y.MapFrom(z => z.Waste / 100))
                .ForMember(x => x.Total, y => y.MapFrom(z => z.Total / 100));

            // The reverse mapping multiplies by 100, so 0.125 from the service comes back as 12.5,
            // and a save followed by a load shows the same figure.
            config.CreateMap<BulkPrepItemMaintenanceResponse, BulkPrepItemMaintenance>()
                .ForMember(x => x.Refills, y => y.MapFrom(z => z.Refills * 100))
                .ForMember(x => x.YieldVariance, y => y.MapFrom(z => z.YieldVariance * 100))
                .ForMember(x => x.Waste, y => y.MapFrom(z => z.Waste * 100))
                .ForMember(x => x.Total, y => y.MapFrom(z => z.Total * 100));
        }
    }
}
