// Stand-in for the legacy forecasting service: the generations of forecasts sent to AWS are kept in
// the shared store's "forecastGenerations" table; a request for the missing forecasts generates one
// for each business day of the range that has no externally generated forecast.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Forecasting.Services;
using Brinofen.Legacy.Services.Contracts.QueryServices;
using Brinofen.Stubs;

namespace Brinofen.Legacy.Services
{
    public class ForecastGeneration
    {
        public long EntityId { get; set; }
        public DateTime BusinessDay { get; set; }
        public DateTime GenerationDate { get; set; }
    }

    public class LegacyForecastingQueryService : ILegacyForecastingQueryService
    {
        private static List<ForecastGeneration> Generations => Store.Table<ForecastGeneration>("forecastGenerations");

        public Dictionary<DateTime, DateTime> GetForecastStatuses(long entityId, DateTime startDate, DateTime endDate)
        {
            lock (Store.Sync)
            {
                return Generations.Where(x => x.EntityId == entityId && x.BusinessDay.Date >= startDate.Date && x.BusinessDay.Date <= endDate.Date)
                    .GroupBy(x => x.BusinessDay.Date)
                    .ToDictionary(x => x.Key, x => x.Max(g => g.GenerationDate));
            }
        }

        public void RequestMissingAwsForecasts(long entityId, DateTime startDate, DateTime endDate)
        {
            lock (Store.Sync)
            {
                var now = DateTime.Now;
                for (var day = startDate.Date; day <= endDate.Date; day = day.AddDays(1))
                {
                    if (!ForecastService.Headers.Any(x => x.EntityId == entityId && x.BusinessDay.Date == day && x.ExternalGenerationDate != null))
                    {
                        Generations.Add(new ForecastGeneration { EntityId = entityId, BusinessDay = day, GenerationDate = now });
                    }
                }
            }
        }
    }
}
