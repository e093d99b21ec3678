// Stand-in for the Administration service tier's contract: a type of zone (a grouping of stores).
namespace Brinofen.Administration.Services.Contracts.Responses
{
    public class ZoneTypeResponse
    {
        public int Id { get; set; }
        public string ZoneTypeName { get; set; }
    }
}
