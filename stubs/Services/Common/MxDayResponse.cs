// Stand-in for the Foundation service tier's contract: one trading day of an entity.
using System;

namespace Brinofen.Foundation.Services.Contracts.Responses
{
    public class MxDayResponse
    {
        public bool IsValid { get; set; }
        public DateTime CalendarDay { get; set; }
    }
}
