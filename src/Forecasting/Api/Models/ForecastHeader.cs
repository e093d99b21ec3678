/*
 * Carries a single business day's forecast header to the API: status, day boundaries, generation
 * dates, sales and transaction totals and the edit and lock state. It is filled from a
 * ForecastHeaderResponse by AutoMapper. Its Version value is the same kind of number that
 * ForecastUpdateHeader and ForecastOperationCollection send back.
 */
using Brinofen.Services.Shared;
using System;
using Brinofen.Forecasting.Services.Contracts.Requests;
using Brinofen.Forecasting.Services.Contracts.Responses;
using Newtonsoft.Json;
using Brinofen.Web.UI.Areas.Forecasting.Api.Converters;
using AutoMapper;

namespace Brinofen.Web.UI.Areas.Forecasting.Api.Models
{
    public class ForecastHeader : IConfigureAutoMapping 
    {
        #region Properties

        public long Id { get; set; }
        public long EntityId { get; set; }
        public int ForecastStatus { get; set; }
        public DateTime BusinessDay { get; set; }
        public DateTime BusinessDayStart { get; set; }
        public DateTime BusinessDayEnd { get; set; }
        public DateTime GenerationDate { get; set; }
        public DateTime ExternalGenerationDate { get; set; }
        public decimal LastYearSales { get; set; }
        public decimal SystemSales { get; set; }
        public decimal ManagerSales { get; set; }
        public double LastYearTransactionCount { get; set; }
        public double ManagerTransactionCount { get; set; }
        public long Version { get; set; }
        public bool IsDayLocked { get; set; }
        public bool HasBeenEdited { get; set; }
        public bool ReadOnly { get; set; }
        public string UpdatedBy { get; set; }
        /// <summary>
        /// LastUpdateDate and ForecastBasis are nullable and may be absent when the response does
        /// not set them.
        /// </summary>
        public DateTime? LastUpdateDate { get; set; }
        public short? ForecastBasis { get; set; }

        #endregion

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // Members are matched by name, so a header field with no same-named member in the
            // response stays at its default.
            config.CreateMap<ForecastHeaderResponse, ForecastHeader>();
        }
    }
}
