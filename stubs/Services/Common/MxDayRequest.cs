// Stand-in for the service tier's contract: asks for the trading day a moment of an entity belongs to.
using System;

namespace Brinofen.Administration.Services.Contracts.Requests
{
    public class MxDayRequest
    {
        public DateTime Date { get; set; }
        public long EntityId { get; set; }
    }
}
