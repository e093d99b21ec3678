using AutoMapper;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Core.Api.Models
{
    /// <summary>
    /// A kind of zone, such as a location or a forecasting setting.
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
