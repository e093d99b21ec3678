// Stand-in for the Financial service tier's contract: a petty cash transaction with its
// reimbursement department and subject.
using System;

namespace Brinofen.Financial.Services.Contracts.Requests
{
    public class PettyCashWithReimburseRequest
    {
        public long Id { get; set; }
        public long EntityId { get; set; }
        public DateTime BusinessDay { get; set; }
        public int PettyCashTypeId { get; set; }
        public long TransactionCashDepositId { get; set; }
        public DateTime TransactionDate { get; set; }
        public decimal TotalAmount { get; set; }
        public string Comments { get; set; }
        public string GlAccountNumber { get; set; }
        public string GlAccountName { get; set; }
        public int ClerkId { get; set; }
        public string ClerkIdName { get; set; }
        public long ShiftNumber { get; set; }
        public string Supplier { get; set; }
        public bool IsDeliveryTip { get; set; }
        public long? ReimburseId { get; set; }
        public long? DeptId { get; set; }
        public long? SubjectId { get; set; }
    }
}
