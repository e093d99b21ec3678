/*
 * Holds a report group's id, name and sort order, mapped by AutoMapper from ReportGroupResponse.
 * Name and SortOrder copy by matching names, and Id comes from ReportGroupId.
 */
using AutoMapper;
using Brinofen.Foundation.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Reporting.ReportPortal.Api.Models
{
    public class ReportGroup : IConfigureAutoMapping
    {
        public long Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// SortOrder is a string here, so ordering on it compares text: "10" sorts before "9".
        /// </summary>
        public string SortOrder { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<ReportGroupResponse, ReportGroup>()
                .ForMember(x => x.Id, opt => opt.MapFrom(src => src.ReportGroupId));
        }
    }
}
