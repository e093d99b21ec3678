/*
 * Describes one section of an end-of-month template: its template link, key, translation tokens
 * for its name and its passed and not-passed text, an external data web service, page addresses
 * and a sort position. AutoMapper maps it one way from the service response into this model, and
 * one way from this model into the request type, so a section can be read, edited and sent back.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Swashbuckle.Swagger.Annotations;

namespace Brinofen.Web.UI.Areas.EndOfMonth.Api.Models
{
    public class EndOfMonthSection : IConfigureAutoMapping
    {        
        public long EndOfMonthSectionId { get; set; }        
        public long EndOfMonthTemplateId { get; set; }
        public string EndOfMonthTemplateName { get; set; }        
        public string EOMSectionKey { get; set; }
        public string EOMNameTranslationToken { get; set; }
        public string EOMPassedTranslationToken { get; set; }
        public string EOMNotPassedTranslationToken { get; set; }
        public string EOMExternalDataWebService { get; set; }
        public string EOMMMSPageURL { get; set; }
        public string EOMMobilePageLinkURL { get; set; }
        public int SectionOrder { get; set; }

        public static void ConfigureAutoMapping(AutoMapper.IMapperConfigurationExpression config)
        {
            config.CreateMap<EndOfMonthSectionResponse, EndOfMonthSection>();
            // AutoMapper pairs members by name, so a property renamed here no longer feeds the
            // request member of the old name.
            config.CreateMap<EndOfMonthSection, EndOfMonthSectionRequest>();
        }
    }
}
