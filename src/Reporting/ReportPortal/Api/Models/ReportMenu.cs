/*
 * Holds a report menu entry (menu id, report id, name, sort order) mapped by AutoMapper from
 * ReportMenuResponse. Name receives the response's TranslationKey value, and the other members
 * copy by matching names.
 */
using AutoMapper;
using Brinofen.Foundation.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Reporting.ReportPortal.Api.Models
{
    public class ReportMenu : IConfigureAutoMapping
    {
        public long ReportMenuId { get; set; }
        public long ReportId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Unlike ReportGroup.SortOrder, this is an int, so ordering is numeric: 9 comes before 10.
        /// </summary>
        public int SortOrder { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<ReportMenuResponse, ReportMenu>()
                .ForMember(x => x.Name, opt => opt.MapFrom(src => src.TranslationKey));
        }
    }
}
