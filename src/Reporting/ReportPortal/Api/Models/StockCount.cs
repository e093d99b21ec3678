/*
 * Report portal model of one stock count, with its id, count type, status, date and description,
 * which AutoMapper fills from the foundation stock count response by matching property names.
 */
using System;
using AutoMapper;
using Brinofen.Foundation.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Reporting.ReportPortal.Api.Models
{
    public class StockCount : IConfigureAutoMapping
    {
        public long Id { get; set; }
        public long CountTypeId { get; set; }
        public string Status { get; set; }
        public DateTime CountDate { get; set; }
        public string Description { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<StockCountResponse, StockCount>();
        }
    }
}
