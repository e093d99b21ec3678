/*
 * Export choice shown to the user: the registered map copies Id and Name from ExportTaskResponse
 * by matching names, and the controller sorts these by Name.
 */
using AutoMapper;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Administration.DataExport.Api.Models
{
    public class ExportTask : IConfigureAutoMapping
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<ExportTaskResponse, ExportTask>();
        }
    }
}
