// Stand-in for the Administration service tier's zone response.
namespace Brinofen.Administration.Services.Contracts.Responses
{
    public class ZoneResponse
    {
        public long ZoneId { get; set; }
        public string ZoneName { get; set; }
        public ZoneTypeResponse ZoneType { get; set; }
    }
}
