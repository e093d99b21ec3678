/*
 * One input parameter of a help-desk script. It is filled from the service response and passed
 * back inside an execute request.
 */
using AutoMapper;
using Brinofen.Services.Shared;
using Brinofen.Administration.Services.Contracts.Requests;
using Brinofen.Administration.Services.Contracts.Responses;

namespace Brinofen.Web.UI.Areas.Administration.HelpDesk.Api.Models
{
    public class HelpDeskScriptParameter : IConfigureAutoMapping
    {
        public string Name { get; set; }
        /// <summary>
        /// Typed as object, so the value comes through deserialization in whatever shape the JSON
        /// gave it.
        /// </summary>
        public object Value { get; set; }
        public string Type { get; set; }
        public bool IsRequired { get; set; }
        public string Label { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<HelpDeskScriptParameter, HelpDeskScriptExecuteRequestParameter>();

            // Whatever the response holds, IsRequired is always set to true when mapping from the
            // response.
            config.CreateMap<HelpDeskScriptResponseParameter, HelpDeskScriptParameter>()
                .ForMember(x => x.IsRequired, y => y.MapFrom(z => true));
        }
    }
}
