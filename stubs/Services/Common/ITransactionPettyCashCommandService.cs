// Stand-in for the Financial service tier's petty cash command service contract.
namespace Brinofen.Financial.Services.Contracts.CommandServices
{
    using Brinofen.Financial.Services.Contracts.Requests;

    public interface ITransactionPettyCashCommandService
    {
        PettyCashWithReimburseRequest SaveOrUpdate(PettyCashWithReimburseRequest request, long userId);
        void Delete(long entityId, long pettyCashId, long userId);
    }
}
