// Stand-in for the Financial service tier's FinancialLinkedGroupResponse: its members come with issue 7.
namespace Brinofen.Financial.Services.Contracts.Responses
{
    public class FinancialLinkedGroupResponse
    {
    }
}
