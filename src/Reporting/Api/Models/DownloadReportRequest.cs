/*
 * Request body shape for batch report downloads. Its AutoMapper map to ReportRequest sends
 * Parameters to ParametersAsJson and OutputAs to OutputFormat, and the other members map by
 * matching names.
 */
using AutoMapper;
using Brinofen.Legacy.Services.Contracts.Requests;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Reporting.Api.Models
{
    public class DownloadReportRequest : IConfigureAutoMapping
    {
        public string Name { get; set; }
        public string Parameters { get; set; }
        public string OutputAs { get; set; }
        public string Title { get; set; }
        public long? EntityId { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // Only the two renamed members need explicit configuration; without them
            // ParametersAsJson and OutputFormat would stay unset.
            config.CreateMap<DownloadReportRequest, ReportRequest>()
                .ForMember(dest => dest.ParametersAsJson, opt =>
                {
                    opt.MapFrom(src => src.Parameters);
                })
                .ForMember(dest => dest.OutputFormat, opt =>
                {
                    opt.MapFrom(src => src.OutputAs);
                });
        }
    }
}
