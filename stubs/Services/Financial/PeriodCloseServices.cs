// Stand-in for the Financial service tier's period close services over the stored period closes
// (one row per month an entity has closed).
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Financial.Services.Contracts.CommandServices;
using Brinofen.Financial.Services.Contracts.QueryServices;
using Brinofen.Stubs;

namespace Brinofen.Financial.Services
{
    public class StoredPeriodClose
    {
        public long Id { get; set; }
        public long EntityId { get; set; }
        public DateTime Period { get; set; }
        public long ClosedByUserId { get; set; }
        public DateTime ClosedDate { get; set; }
    }

    public class PeriodCloseQueryService : IPeriodCloseQueryService
    {
        internal static List<StoredPeriodClose> PeriodCloses => Store.Table<StoredPeriodClose>("periodCloses");

        /// <summary>The month after the entity's latest closed month; the current month when it never closed one.</summary>
        public DateTime GetLatestPeriodCloseMonthForEntity(long entityId)
        {
            lock (Store.Sync)
            {
                var latest = PeriodCloses.Where(x => x.EntityId == entityId).Select(x => (DateTime?)Month(x.Period)).Max();
                return latest?.AddMonths(1) ?? Month(DateTime.Today);
            }
        }

        internal static DateTime Month(DateTime date) => new DateTime(date.Year, date.Month, 1);
    }

    public class PeriodCloseCommandService : IPeriodCloseCommandService
    {
    }
}
