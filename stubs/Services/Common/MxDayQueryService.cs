// Stand-in for the Foundation service tier's trading-day queries: the trading days of each entity
// in the store's "mxDays" table, and the trading day a date and time belongs to, which starts at
// the entity's TradingDayStartTime configuration ("04:00": until 4 am it is still the day before).
using System;
using System.Globalization;
using System.Linq;
using Brinofen.Administration.Services.Contracts.Requests;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Foundation.Services.Contracts.Responses;
using Brinofen.Stubs;

namespace Brinofen.Foundation.Services
{
    public class StoredMxDay
    {
        public long EntityId { get; set; }
        public DateTime CalendarDay { get; set; }
    }

    public class MxDayQueryService : IMxDayQueryService
    {
        public MxDayResponse GetNextMxTradingDay(long entityId, DateTime startDate)
        {
            var day = Store.Table<StoredMxDay>("mxDays")
                .Where(x => x.EntityId == entityId && x.CalendarDay.Date > startDate.Date)
                .OrderBy(x => x.CalendarDay)
                .FirstOrDefault();
            return new MxDayResponse { IsValid = day != null, CalendarDay = day?.CalendarDay.Date ?? default(DateTime) };
        }

        public MxDayResponse GetForTradingDate(MxDayRequest request)
        {
            string start;
            UserAuthenticationQueryService.Configurations(request.EntityId).TryGetValue("TradingDayStartTime", out start);
            var offset = TimeSpan.Parse(start ?? "00:00", CultureInfo.InvariantCulture);
            return new MxDayResponse { IsValid = true, CalendarDay = (request.Date - offset).Date };
        }
    }
}
