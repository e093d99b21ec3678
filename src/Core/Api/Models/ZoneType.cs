namespace Brinofen.Web.UI.Areas.Core.Api.Models
{
    using AutoMapper;

    using Brinofen.Administration.Services.Contracts.Responses;
    using Brinofen.Services.Shared;

    /// <summary>
    /// A type of zone.
    /// </summary>
    public class ZoneType : IConfigureAutoMapping
    {
        public int Id { get; set; }

        public string ZoneTypeName { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<ZoneTypeResponse, ZoneType>();
        }
    }
}
