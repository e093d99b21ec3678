/*
 * Holds global settings that AutoMapper fills from a GlobalSettingsResponse, copying members by
 * matching name through the map that ConfigureAutoMapping adds.
 */
namespace Brinofen.Web.UI.Areas.Core.Api.Models
{
    using AutoMapper;

    using Brinofen.Foundation.Services.Contracts.Responses;
    using Brinofen.Services.Shared;

    public class GlobalSettings : IConfigureAutoMapping
    {
        public string MMSBaseUrl { get; set; }

        public string EOMServicesUrl { get; set; }

        public string SessionTimeout { get; set; }

        public bool ClientLoggingEnabled { get; set; }

        /// <summary>
        /// Being static, it needs no instance and can run while the mapper configuration is being
        /// built.
        /// </summary>
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<GlobalSettingsResponse, GlobalSettings>();
        }
    }
}
