// Stand-in for the Administration service tier's configurable list option request.
namespace Brinofen.Administration.Services.Contracts.Requests
{
    public class ConfigurableListOptionRequest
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
