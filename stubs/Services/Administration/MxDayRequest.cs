// Stand-in for the Administration service tier's MxDayRequest: an entity's date and time.
using System;

namespace Brinofen.Administration.Services.Contracts.Requests
{
    public class MxDayRequest
    {
        public DateTime Date { get; set; }
        public long EntityId { get; set; }
    }
}
