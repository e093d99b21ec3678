// Stand-in for the Financial service tier's CashDepositResponse: the member the web application
// names; the rest come with issue 7.
namespace Brinofen.Financial.Services.Contracts.Responses
{
    public class CashDepositResponse
    {
        public long TransactionCashDepositID { get; set; }
    }
}
