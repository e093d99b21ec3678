// Stand-in for the Forecasting service tier's forecasts: forecast headers and the audit of forecast
// imports come from the shared store.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Administration.Services;
using Brinofen.Forecasting.Services.Contracts.CommandServices;
using Brinofen.Forecasting.Services.Contracts.QueryServices;
using Brinofen.Forecasting.Services.Contracts.Responses;
using Brinofen.Foundation.Services;
using Brinofen.Stubs;

namespace Brinofen.Forecasting.Services
{
    public class StoredForecastHeader : ForecastHeaderResponse
    {
        public bool IsSummary { get; set; }
    }

    /// <summary>One audit entry of a store's forecast import; a failed import has Succeeded false.</summary>
    public class ForecastImportAudit : ForecastImportAuditDetailsResponse
    {
        public long EntityId { get; set; }
        public DateTime BusinessDay { get; set; }
        public string ForecastType { get; set; }
        public bool Succeeded { get; set; }
    }

    public class ForecastService : IForecastQueryService, IForecastCommandService
    {
        public static List<StoredForecastHeader> Headers => Store.Table<StoredForecastHeader>("forecastHeaders");

        private static List<ForecastImportAudit> Audits => Store.Table<ForecastImportAudit>("forecastImportAudits");

        public IEnumerable<ForecastHeaderResponse> GetLatestExternalByEntityIdByBusinessDayRange(long entityId, DateTime startDate, DateTime endDate)
        {
            lock (Store.Sync)
            {
                return InRange(entityId, startDate, endDate)
                    .Where(x => x.ExternalGenerationDate != null)
                    .GroupBy(x => x.BusinessDay.Date)
                    .Select(x => x.OrderByDescending(h => h.ExternalGenerationDate).First())
                    .ToList();
            }
        }

        public Dictionary<long, bool> GetForecastSummaryStatuses(long entityId, DateTime startDate, DateTime endDate)
        {
            lock (Store.Sync)
            {
                return InRange(entityId, startDate, endDate).ToDictionary(x => x.Id, x => x.IsSummary);
            }
        }

        /// <summary>The zone's stores whose import of the business day failed, one a forecast type.</summary>
        public IEnumerable<ForecastImportFailedStoreResponse> GetStoresWithFailedForecastImports(int zoneId, DateTime businessDay)
        {
            var storeIds = ZoneQueryService.Zones.Where(x => x.ZoneId == zoneId).SelectMany(x => x.EntityIds).ToList();
            var entities = Store.Table<StoredEntity>("entities");
            return Audits.Where(x => !x.Succeeded && x.BusinessDay.Date == businessDay.Date && storeIds.Contains(x.EntityId))
                .Select(x => new ForecastImportFailedStoreResponse
                {
                    EntityId = x.EntityId,
                    StoreName = entities.FirstOrDefault(e => e.Id == x.EntityId)?.Name,
                    ForecastType = x.ForecastType,
                    BusinessDay = x.BusinessDay
                })
                .GroupBy(x => new { x.EntityId, x.ForecastType })
                .Select(x => x.First())
                .ToList();
        }

        public IEnumerable<ForecastImportAuditDetailsResponse> GetAuditDetailsForFailedForecastImportByStore(long entityId, DateTime auditDate)
        {
            return Audits.Where(x => x.EntityId == entityId && x.AuditDateTime.Date == auditDate.Date)
                .OrderBy(x => x.AuditDateTime)
                .Select(x => new ForecastImportAuditDetailsResponse
                {
                    AuditDateTime = x.AuditDateTime,
                    AuditCategoryID = x.AuditCategoryID,
                    AuditTitle = x.AuditTitle,
                    AuditDetails = x.AuditDetails
                })
                .ToList();
        }

        public void ClearExternalGenerationDates(IEnumerable<long> forecastIds)
        {
            lock (Store.Sync)
            {
                foreach (var header in Headers.Where(x => forecastIds.Contains(x.Id)))
                {
                    header.ExternalGenerationDate = null;
                }
            }
        }

        private static IEnumerable<StoredForecastHeader> InRange(long entityId, DateTime startDate, DateTime endDate)
        {
            return Headers.Where(x => x.EntityId == entityId && x.BusinessDay.Date >= startDate.Date && x.BusinessDay.Date <= endDate.Date);
        }
    }
}
