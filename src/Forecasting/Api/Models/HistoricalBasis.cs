/*
 * Holds the sales and transactions for one interval of one business date, filled by AutoMapper
 * from ForecastBasisResponse even though that type's name differs from this one.
 */
using Brinofen.Forecasting.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using System;
using Newtonsoft.Json;
using Brinofen.Web.UI.Areas.Forecasting.Api.Converters;
using AutoMapper;

namespace Brinofen.Web.UI.Areas.Forecasting.Api.Models
{
    public class HistoricalBasis : IConfigureAutoMapping 
    {
        #region Properties

        public DateTime BusinessDate { get; set; }
        public DateTime IntervalStart { get; set; }
        public decimal Sales { get; set; }
        public double Transactions { get; set; }

        #endregion

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // Only the source type differs in name; each property is still copied from the source
            // member with the same name.
            config.CreateMap<ForecastBasisResponse, HistoricalBasis>();
        }
    } 
}
