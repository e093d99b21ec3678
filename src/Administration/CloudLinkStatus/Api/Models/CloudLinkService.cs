/*
 * Describes one service inside a CloudLink instance, mapped by name from CloudLinkServiceResponse.
 */
using AutoMapper;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Administration.CloudLinkStatus.Api.Models
{
    public class CloudLinkService : IConfigureAutoMapping
    {
        public int ServiceId { get; set; }
        public string ServiceName { get; set; }
        public string ServiceStatus { get; set; }

        /// <summary>
        /// No member is configured by hand, so the response's property names must match these.
        /// </summary>
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config) =>
            config.CreateMap<CloudLinkServiceResponse, CloudLinkService>();
    }
}
