// Stand-in for the Administration service tier's trading day queries (issues 8 and 9).
using System;
using Brinofen.Administration.Services.Contracts.Requests;
using Brinofen.Administration.Services.Contracts.Responses;

namespace Brinofen.Administration.Services.Contracts.QueryServices
{
    public interface IMxDayQueryService
    {
        /// <summary>The trading day that the entity's date and time belongs to.</summary>
        MxDayResponse GetForTradingDate(MxDayRequest request);

        MxDayResponse GetNextMxTradingDay(long entityId, DateTime startDate);
    }
}
