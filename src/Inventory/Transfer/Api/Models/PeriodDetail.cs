/*
 * Holds a fiscal period's year, month name and month number, filled from a PeriodDetailResponse by
 * the AutoMapper map registered in ConfigureAutoMapping.
 */
using AutoMapper;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Inventory.Transfer.Api.Models
{
    public class PeriodDetail : IConfigureAutoMapping
    {
        public string FiscalYear { get; set; }
        public string MonthName { get; set; }
        public int MonthNo { get; set; }
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<PeriodDetailResponse, PeriodDetail>();
        }
    }
}
