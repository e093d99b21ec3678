/*
 * Carries one settlement figure for a financial group, with counted and polled quantity and amount
 * side by side, copied by name from CashierSettlementKPIResponse. Quantities and amounts are
 * double here, unlike the decimal money in the other models, so sums and comparisons can show
 * binary rounding.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class CashierSettlementKPI : IConfigureAutoMapping
    {
        public long FinancialGroupID { get; set; }

        public string Description { get; set; }

        public int SortOrder { get; set; }

        public bool Active { get; set; }

        public int Status { get; set; }

        public int FunctionEnum { get; set; }

        public double Quantity { get; set; }

        public double Amount { get; set; }

        public double QuantityPolled { get; set; }

        public double AmountPolled { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<CashierSettlementKPIResponse, CashierSettlementKPI>();
        }
    }
}
