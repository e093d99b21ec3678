/*
 * Carries a localised entry of a configurable list between the settings API and the administration
 * services. AutoMapper maps it both ways: service responses become this model for reads, and this
 * model becomes a service request for writes.
 */
using Brinofen.Administration.Services.Contracts.Requests;
using Brinofen.Administration.Services.Contracts.Responses;

namespace Brinofen.Web.UI.Areas.Administration.Settings.Api.Models {
    public class ConfigurableListOption : Brinofen.Services.Shared.IConfigureAutoMapping {
        public virtual int Id { get; set; }

        public virtual long LocalisationId { get; set; }

        public virtual string Description { get; set; }

        public virtual bool IsActive { get; set; }

        public virtual string ListType { get; set; }

        public virtual string Language { get; set; }

        public virtual string Value { get; set; }

        public static void ConfigureAutoMapping(AutoMapper.IMapperConfigurationExpression config) {
            config.CreateMap<ConfigurableListOptionResponse, ConfigurableListOption>();
            // Because this model is mapped into requests, any property added here is mapped into
            // ConfigurableListOptionRequest too, which AutoMapper must be able to resolve.
            config.CreateMap<ConfigurableListOption, ConfigurableListOptionRequest>();
        }
    }
}
