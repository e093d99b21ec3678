using System;
using AutoMapper;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Administration.RequestAwsForecast.Api.Models
{
    using Forecasting = Brinofen.Forecasting;

    /// <summary>
    /// Represents a Missing Forecast Stores model associated to Legacy RequestAwsForecast Service.
    /// </summary>
    public class MissingForecastStores : IConfigureAutoMapping
    {
        /// <summary>
        /// Restaurant Id
        /// </summary>
        public long EntityId { get; set; }

        /// <summary>
        /// Restaurant name
        /// </summary>
        public string StoreName { get; set; }

        /// <summary>
        /// Type of forecast aws/pos/manager
        /// </summary>
        public string ForecastType { get; set; }

        /// <summary>
        /// Business Day of forecast
        /// </summary>
        public DateTime BusinessDay { get; set; }

        /// <summary>
        /// Auto mapping between the Brinofen.Forecasting.Services.Contracts.Responses.ForecastImportFailedStoreResponse and
        /// Brinofen.Web.UI.Areas.Administration.RequestAwsForecast.Api.Models.MissingForecastStores
        /// </summary>
        /// <param name="config"></param>
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // Only the response-to-model direction is configured, so this model is output only.
            // ForecastType stays a string as received; the model does not check it against a fixed
            // set of values.
            config.CreateMap<Forecasting.Services.Contracts.Responses.ForecastImportFailedStoreResponse, MissingForecastStores>();
        }
    }
}
