// Stand-in for the Financial service tier's EndOfMonthApiAttributesRequest (issue 10 uses it).
using System;

namespace Brinofen.Financial.Services.Contracts.Requests
{
    public class EndOfMonthApiAttributesRequest
    {
        public long EntityId { get; set; }
        public string StoreNumber { get; set; }
        public DateTime ApplicablePeriod { get; set; }
        public string UserGuid { get; set; }
        public long EndOfMonthStatusCheckId { get; set; }
        public long UserId { get; set; }
    }
}
