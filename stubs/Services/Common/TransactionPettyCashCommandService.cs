// Stand-in for the Financial service tier's petty cash commands (the paid in/outs that the
// banking close reads from the pettyCash table).
using System;
using Brinofen.Financial.Services.Contracts.CommandServices;
using Brinofen.Financial.Services.Contracts.Requests;

namespace Brinofen.Financial.Services
{
    public class TransactionPettyCashCommandService : ITransactionPettyCashCommandService
    {
        public PettyCashWithReimburseRequest SaveOrUpdate(PettyCashWithReimburseRequest request, long userId)
        {
            throw new NotImplementedException("issue 8");
        }

        public void Delete(long entityId, long pettyCashId, long userId)
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
