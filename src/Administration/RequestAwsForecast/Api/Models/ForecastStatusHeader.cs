using AutoMapper;
using Brinofen.Services.Shared;
using System;

namespace Brinofen.Web.UI.Areas.Administration.RequestAwsForecast.Api.Models
{
    using Forecasting = Brinofen.Forecasting;

    /// <summary>
    ///     Represents a forecast status header model associated to the legacy RequestAwsForecast Service.
    /// </summary>
    public class ForecastStatusHeader : IConfigureAutoMapping
    {
        /// <summary>
        ///     Forecast header identifier.
        /// </summary>
        public long Id { get; set; }
       
        /// <summary>
        ///     Associated entity id (e.g. restaurant).
        /// </summary>
        public long EntityId { get; set; }

        /// <summary>
        ///     Forecast header status.
        /// </summary>
        public int ForecastStatus { get; set; }

        /// <summary>
        ///     Business day.
        /// </summary>
        public DateTime BusinessDay { get; set; }

        /// <summary>
        ///     Business day start.
        /// </summary>
        public DateTime BusinessDayStart { get; set; }

        /// <summary>
        ///     Business day end.
        /// </summary>
        public DateTime BusinessDayEnd { get; set; }

        /// <summary>
        /// Forecast Generation Date
        /// </summary> 
        public DateTime GenerationDate { get; set; }

        /// <summary>
        /// External Generation Date
        /// </summary> 
        public DateTime? ExternalGenerationDate { get; set; }

        /// <summary>
        /// Latest Generation Date
        /// </summary>
        public DateTime? LatestGenerationDate { get; set; }

        /// <summary>
        ///     Last year sales.
        /// </summary>
        public decimal LastYearSales { get; set; }

        /// <summary>
        ///     Raw sales.
        /// </summary>
        public decimal RawSales { get; set; }

        /// <summary>
        ///     System sales.
        /// </summary>
        public decimal SystemSales { get; set; }

        /// <summary>
        ///     Manager sales.
        /// </summary>
        public decimal ManagerSales { get; set; }

        /// <summary>
        ///     Last year transaction count.
        /// </summary>
        public double LastYearTransactionCount { get; set; }

        /// <summary>
        ///     Manager transaction count.
        /// </summary>
        public double ManagerTransactionCount { get; set; }

        /// <summary>
        ///     Forecast header version.
        /// </summary>
        public long Version { get; set; }

        /// <summary>
        ///     Day locked indicator.
        /// </summary>
        public bool IsDayLocked { get; set; }

        /// <summary>
        ///     Indicator denoting whether the forecast has been edited by the user manually.
        /// </summary>
        public bool HasBeenEdited { get; set; }

        /// <summary>
        /// Indicates whether forecast is read only or not
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>
        ///     Indicator denoting whether the forecast has been manually added or not.
        /// </summary>
        public bool ManuallyAdded { get; set; }

        /// <summary>
        /// To denote that forecasts returned are summary forecasts.
        /// </summary>
        public bool IsSummary { get; set; }
        
        /// <summary>
        ///     Auto mapping between the Brinofen.Forecasting.Services.Contracts.Responses.ForecastHeaderResponse and
        ///     Brinofen.Web.UI.Areas.Administration.RequestAwsForecast.Api.Models.ForecastStatusHeader
        /// </summary>
        /// <param name="config"></param>
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // Properties are filled by name from the response. The controller overwrites IsSummary
            // and LatestGenerationDate after mapping. Placeholder rows the controller builds
            // itself set only Id, BusinessDay and ManuallyAdded, leaving sales and counts at zero
            // and dates at their defaults. A placeholder Id counts from zero and can equal a real
            // header Id, so ManuallyAdded, not Id, tells them apart.
            config.CreateMap<Forecasting.Services.Contracts.Responses.ForecastHeaderResponse, ForecastStatusHeader>();
        }
    }
}
