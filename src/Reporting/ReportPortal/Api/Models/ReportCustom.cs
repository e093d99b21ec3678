/*
 * Carries one report customization (custom report name, version and optional zone id), filled by
 * AutoMapper from ReportCustomResponse purely by matching property names.
 */
using AutoMapper;
using Brinofen.Foundation.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Reporting.ReportPortal.Api.Models
{
    public class ReportCustom : IConfigureAutoMapping
    {
        public string CustomReportName { get; set; }

        public string ReportVersion { get; set; }

        public int? ZoneID { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<ReportCustomResponse, ReportCustom>();
        }
    }
}
