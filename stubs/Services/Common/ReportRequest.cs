// Stand-in for the legacy service tier's report request contract.
namespace Brinofen.Legacy.Services.Contracts.Requests
{
    public class ReportRequest
    {
        public string Name { get; set; }
        public string ParametersAsJson { get; set; }
        public string OutputFormat { get; set; }
        public string Title { get; set; }
        public long? EntityId { get; set; }
    }
}
