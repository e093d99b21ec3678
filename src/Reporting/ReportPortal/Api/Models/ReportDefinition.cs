/*
 * Describes one report for the portal API: file name, title, output format, notes, flags, group,
 * an optional day-range limit with its message, parameters and customizations.
 * ConfigureAutoMapping registers the map from ReportDefinitionResponse. Members with the same
 * names copy across by convention, and only Id and OutputAs are redirected to differently named
 * source members.
 */
using System.Collections.Generic;
using AutoMapper;
using Brinofen.Foundation.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Reporting.ReportPortal.Api.Models
{
    public class ReportDefinition : IConfigureAutoMapping
    {
        public long Id { get; set; }
        public string ReportFileName { get; set; }
        public string Title { get; set; }
        public string OutputAs { get; set; }
        public string Notes { get; set; }
        public bool IsActive { get; set; }
        public bool IsQueuedReport { get; set; }
        public int ReportGroupId { get; set; }
        public int? DayRangeLimit { get; set; }
        public string DayRangeLimitMessage { get; set; }
        public IEnumerable<ReportParameterDefinition> Parameters { get; set; }
        public IEnumerable<ReportCustom> Customizations { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // For example, a response with ReportID 42 and DefaultReportFormat "PDF" yields Id 42
            // and OutputAs "PDF"; every other member is matched by name.
            config.CreateMap<ReportDefinitionResponse, ReportDefinition>()
                .ForMember(x => x.Id, opt => opt.MapFrom(src => src.ReportID))
                .ForMember(x => x.OutputAs, opt => opt.MapFrom(src =>src.DefaultReportFormat));
        }
    }
}
