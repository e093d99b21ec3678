/*
 * Web model for one help-desk script. It is filled from the service response when scripts are
 * listed, and mapped into an execute request when a script is run. The Parameters collection is
 * converted element by element through the maps that HelpDeskScriptParameter registers.
 */
using System.Collections.Generic;
using AutoMapper;
using Brinofen.Services.Shared;
using Brinofen.Administration.Services.Contracts.Requests;
using Brinofen.Administration.Services.Contracts.Responses;

namespace Brinofen.Web.UI.Areas.Administration.HelpDesk.Api.Models
{
    public class HelpDeskScript : IConfigureAutoMapping
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string ReviewScript { get; set; }
        public string ExecuteScript { get; set; }
        public string TicketNumber { get; set; }
        public string ReasonText { get; set; }
        public string LocaleKey { get; set; }
        public IEnumerable<HelpDeskScriptParameter> Parameters { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // This map is only applied after the controller has replaced ReviewScript and
            // ExecuteScript with the stored text.
            config.CreateMap<HelpDeskScript, HelpDeskScriptExecuteRequest>();
            config.CreateMap<HelpDeskScriptResponse, HelpDeskScript>();
        }
    }
}
