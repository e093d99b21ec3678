// Stand-in for the Financial service tier's general ledger account response.
namespace Brinofen.Financial.Services.Contracts.Responses
{
    public class GLAccountResponse
    {
        public string Number { get; set; }
        public string Name { get; set; }
        public int SortOrder { get; set; }
    }
}
