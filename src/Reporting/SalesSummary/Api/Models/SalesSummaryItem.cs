/*
 * One day's sales summary row, filled by AutoMapper from SalesSummaryResponse through members of
 * matching name: Date, GrossSales and NetSales.
 */
using System;
using AutoMapper;
using Brinofen.Foundation.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Reporting.SalesSummary.Api.Models
{
    public class SalesSummaryItem : IConfigureAutoMapping
    {
        public DateTime Date { get; set; }

        public double GrossSales { get; set; }

        public double NetSales { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<SalesSummaryResponse, SalesSummaryItem>();
        }
    }
}
