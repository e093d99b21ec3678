// Stand-in for the Administration service tier's contract: a zone, a named group of stores of a zone type.
namespace Brinofen.Administration.Services.Contracts.Responses
{
    public class ZoneResponse
    {
        public int ZoneId { get; set; }
        public string ZoneName { get; set; }
        public ZoneTypeResponse ZoneType { get; set; }
    }
}
