// Stand-in for the Forecasting service tier's forecast contracts used by the AWS forecast requests
// and the forecast dashboard: the members the web application calls or maps.
using System;
using System.Collections.Generic;

namespace Brinofen.Forecasting.Services.Contracts.QueryServices
{
    using Brinofen.Forecasting.Services.Contracts.Responses;

    public interface IForecastQueryService
    {
        /// <summary>Each business day's latest externally generated forecast.</summary>
        IEnumerable<ForecastHeaderResponse> GetLatestExternalByEntityIdByBusinessDayRange(long entityId, DateTime startDate, DateTime endDate);

        /// <summary>Whether each forecast (by id) is a summary forecast.</summary>
        Dictionary<long, bool> GetForecastSummaryStatuses(long entityId, DateTime startDate, DateTime endDate);

        IEnumerable<ForecastImportFailedStoreResponse> GetStoresWithFailedForecastImports(int zoneId, DateTime businessDay);

        IEnumerable<ForecastImportAuditDetailsResponse> GetAuditDetailsForFailedForecastImportByStore(long entityId, DateTime auditDate);
    }
}

namespace Brinofen.Forecasting.Services.Contracts.CommandServices
{
    public interface IForecastCommandService
    {
        void ClearExternalGenerationDates(IEnumerable<long> forecastIds);
    }
}

namespace Brinofen.Forecasting.Services.Contracts.Responses
{
    public class ForecastImportFailedStoreResponse
    {
        public long EntityId { get; set; }
        public string StoreName { get; set; }
        public string ForecastType { get; set; }
        public DateTime BusinessDay { get; set; }
    }

    public class ForecastImportAuditDetailsResponse
    {
        public DateTime AuditDateTime { get; set; }
        public int AuditCategoryID { get; set; }
        public string AuditTitle { get; set; }
        public string AuditDetails { get; set; }
    }
}
