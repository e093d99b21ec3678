// Stand-in for the Administration service tier's zone type response.
namespace Brinofen.Administration.Services.Contracts.Responses
{
    public class ZoneTypeResponse
    {
        public long Id { get; set; }
        public string ZoneTypeName { get; set; }
    }
}
