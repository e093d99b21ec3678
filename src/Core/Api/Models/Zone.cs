using AutoMapper;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Core.Api.Models
{
    /// <summary>
    /// A zone (a named group of entities, such as a country), mapped from the zone response.
    /// </summary>
    public class Zone : IConfigureAutoMapping
    {
        public long ZoneId { get; set; }

        public string ZoneName { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<ZoneResponse, Zone>();
        }
    }
}
