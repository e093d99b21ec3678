using AutoMapper;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Core.Api.Models
{
    /// <summary>
    /// A zone (a named group of entities) with its zone type.
    /// </summary>
    public class Zone : IConfigureAutoMapping
    {
        public int ZoneId { get; set; }
        public string ZoneName { get; set; }
        public ZoneType ZoneType { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<ZoneResponse, Zone>();
        }
    }
}
