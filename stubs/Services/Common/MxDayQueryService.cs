// Stand-in for the Foundation service tier's trading-day queries over the store's "mxDays" table
// (the trading days of each entity).
using System;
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
            throw new NotImplementedException("issue 9");
        }
    }
}
