// Stand-in for the Financial service tier's financial linked group response.
namespace Brinofen.Financial.Services.Contracts.Responses
{
    public class FinancialLinkedGroupResponse
    {
        public long TransactionCashDepositFinancialID { get; set; }
        public short FinancialGroupId { get; set; }
        public string Description { get; set; }
        public int OperationEnum { get; set; }
        public short SortOrder { get; set; }
        public int Status { get; set; }
        public short FunctionEnum { get; set; }
        public decimal Amount { get; set; }
        public decimal Quantity { get; set; }
    }
}
