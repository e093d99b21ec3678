/*
 * Carries one configurable list entry between the service layer and the web API. Mapping runs one
 * way in each direction: service responses become this model, and this model becomes a service
 * request. The mapper builds both by matching property names, so a property renamed here silently
 * stops carrying its value.
 */
using AutoMapper;
using Brinofen.Services.Shared;
using Brinofen.Administration.Services.Contracts.Requests;
using Brinofen.Administration.Services.Contracts.Responses;

namespace Brinofen.Web.UI.Areas.Administration.DayCharacteristic.Api.Models
{
    public class ConfigurableListOption : IConfigureAutoMapping
    {
        public virtual int Id { get; set; }
        public virtual long LocalisationId { get; set; }
        public virtual string Description { get; set; }
        public virtual bool IsActive { get; set; }
        public virtual string ListType { get; set; }
        public virtual string Language { get; set; }
        public virtual string Value { get; set; }

        /// <summary>
        /// Registers the two maps with the shared AutoMapper configuration. No reverse maps are
        /// created, so this model cannot be mapped back into a response, and a request cannot be
        /// mapped into this model.
        /// </summary>
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config
                .CreateMap<ConfigurableListOptionResponse, ConfigurableListOption>();

            config
                .CreateMap<ConfigurableListOption, ConfigurableListOptionRequest>();
        }
    }
}
