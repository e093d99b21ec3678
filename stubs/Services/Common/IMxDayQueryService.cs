// Stand-in for the Foundation service tier's contract: an entity's trading days.
using System;
using Brinofen.Administration.Services.Contracts.Requests;
using Brinofen.Foundation.Services.Contracts.Responses;

namespace Brinofen.Foundation.Services.Contracts.QueryServices
{
    public interface IMxDayQueryService
    {
        /// <summary>The first stored trading day after startDate; IsValid is false when there is none.</summary>
        MxDayResponse GetNextMxTradingDay(long entityId, DateTime startDate);

        MxDayResponse GetForTradingDate(MxDayRequest request);
    }
}
