// Stand-in for the Administration service tier's configurable list option response.
namespace Brinofen.Administration.Services.Contracts.Responses
{
    public class ConfigurableListOptionResponse
    {
        public int Id { get; set; }
        public long LocalisationId { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }
        public string ListType { get; set; }
        public string Language { get; set; }
        public string Value { get; set; }
    }
}
