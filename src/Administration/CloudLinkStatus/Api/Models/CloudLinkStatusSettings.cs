/*
 * Carries the CloudLink status page's settings, mapped by name from
 * CloudLinkStatusSettingsResponse.
 */
using AutoMapper;
using Brinofen.Foundation.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Administration.CloudLinkStatus.Api.Models
{
    public class CloudLinkStatusSettings : IConfigureAutoMapping
    {
        /// <summary>
        /// The refresh interval is a count of seconds.
        /// </summary>
        public int RefreshIntervalInSeconds { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config) =>
            config.CreateMap<CloudLinkStatusSettingsResponse, CloudLinkStatusSettings>();
    }
}
