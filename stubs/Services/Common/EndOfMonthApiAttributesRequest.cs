// Stand-in for the Financial service tier's end-of-month request: the store, period and user of a
// month-end status check.
using System;

namespace Brinofen.Financial.Services.Contracts.Requests
{
    public class EndOfMonthApiAttributesRequest
    {
        public long EndOfMonthStatusCheckId { get; set; }
        public long EntityId { get; set; }
        public string StoreNumber { get; set; }
        public DateTime ApplicablePeriod { get; set; }
        public string Question { get; set; }
        public long UserId { get; set; }
        public string UserGuid { get; set; }
        public string Comments { get; set; }
    }
}
