using System;
using AutoMapper;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Administration.RequestAwsForecast.Api.Models
{
    using Forecasting = Brinofen.Forecasting;

    /// <summary>
    /// Represents a Missing Forecast Audit details model associated to Legacy RequestAwsForecast Service.
    /// </summary>
    public class MissingForecastAuditDetails : IConfigureAutoMapping
    {
        /// <summary>
        /// Audit Date
        /// </summary>
        public DateTime AuditDateTime { get; set; }

        /// <summary>
        /// Audit category id
        /// </summary>
        public int AuditCategoryID { get; set; }

        /// <summary>
        /// Audit title
        /// </summary>
        public string AuditTitle { get; set; }

        /// <summary>
        /// Audit details
        /// </summary>
        public string AuditDetails { get; set; }
        
        /// <summary>
        /// Auto mapping between the Brinofen.Forecasting.Services.Contracts.Responses.ForecastImportAuditDetailsResponse and
        /// Brinofen.Web.UI.Areas.Administration.RequestAwsForecast.Api.Models.MissingForecastAuditDetails
        /// </summary>
        /// <param name="config"></param>
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // Only the response-to-model direction is configured, so this model is output only.
            // Each property is filled from the response member with the same name, and one without
            // a match keeps its default.
            config.CreateMap<Forecasting.Services.Contracts.Responses.ForecastImportAuditDetailsResponse, MissingForecastAuditDetails>();
        }
    }
}
