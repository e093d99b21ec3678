// Stand-in for the Inventory service tier's AllocationAdminResponse: its members come with issue 5.
namespace Brinofen.Inventory.Services.Contracts.Responses
{
    public class AllocationAdminResponse
    {
    }
}
