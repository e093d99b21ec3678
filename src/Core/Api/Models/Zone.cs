namespace Brinofen.Web.UI.Areas.Core.Api.Models
{
    using AutoMapper;

    using Brinofen.Administration.Services.Contracts.Responses;
    using Brinofen.Services.Shared;

    /// <summary>
    /// A zone, a named group of stores, with its zone type.
    /// </summary>
    public class Zone : IConfigureAutoMapping
    {
        public int ZoneId { get; set; }

        public string ZoneName { get; set; }

        public int ZoneTypeId { get; set; }

        public string ZoneTypeName { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<ZoneResponse, Zone>()
                .ForMember(x => x.ZoneTypeName, o => o.MapFrom(x => x.ZoneType.ZoneTypeName));
        }
    }
}
