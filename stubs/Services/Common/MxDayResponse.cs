// Stand-in for the Administration service tier's MxDayResponse: a store's trading day.
using System;

namespace Brinofen.Administration.Services.Contracts.Responses
{
    public class MxDayResponse
    {
        public bool IsValid { get; set; }
        public DateTime CalendarDay { get; set; }
    }
}
