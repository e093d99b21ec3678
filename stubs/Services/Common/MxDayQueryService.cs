// Stand-in for the Administration service tier's trading days: a store's trading day starts at
// the time of its TradingDayStartTime configuration ("04:00": until 4 am it is still the day before).
using System;
using System.Globalization;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Administration.Services.Contracts.Requests;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Foundation.Services;

namespace Brinofen.Administration.Services
{
    public class MxDayQueryService : IMxDayQueryService
    {
        public MxDayResponse GetForTradingDate(MxDayRequest request)
        {
            string start;
            UserAuthenticationQueryService.Configurations(request.EntityId).TryGetValue("TradingDayStartTime", out start);
            var offset = TimeSpan.Parse(start ?? "00:00", CultureInfo.InvariantCulture);
            return new MxDayResponse { IsValid = true, CalendarDay = (request.Date - offset).Date };
        }

        public MxDayResponse GetNextMxTradingDay(long entityId, DateTime startDate) => throw new NotImplementedException("issue 8");
    }
}
