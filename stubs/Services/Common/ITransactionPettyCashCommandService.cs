// Stand-in for the Financial service tier's contract: saving and deleting petty cash transactions.
using Brinofen.Financial.Services.Contracts.Requests;

namespace Brinofen.Financial.Services.Contracts.CommandServices
{
    public interface ITransactionPettyCashCommandService
    {
        /// <summary>Saves the transaction (a new one when Id is 0) and its reimbursement; answers both ids.</summary>
        PettyCashWithReimburseRequest SaveOrUpdate(PettyCashWithReimburseRequest request, long userId);

        void Delete(long entityId, long pettyCashId, long userId);
    }
}
