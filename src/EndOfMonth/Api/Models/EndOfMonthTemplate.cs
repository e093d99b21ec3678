/*
 * Describes an end-of-month template with an optional zone and its sections. Mapping reads it from
 * the response and writes it into the request. The Sections list converts element by element
 * through EndOfMonthSection's maps, which also run one way in each direction.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;

namespace Brinofen.Web.UI.Areas.EndOfMonth.Api.Models
{
    public class EndOfMonthTemplate : IConfigureAutoMapping
    {        
        public long Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Nullable, so a template need not belong to a zone.
        /// </summary>
        public int? ZoneId { get; set; }
        public string ZoneName { get; set; }
        public List<EndOfMonthSection> Sections { get; set; }

        public static void ConfigureAutoMapping(AutoMapper.IMapperConfigurationExpression config)
        {
            config.CreateMap<EndOfMonthTemplateResponse, EndOfMonthTemplate>();
            config.CreateMap<EndOfMonthTemplate, EndOfMonthTemplateRequest>();
        }
    }
}
