// Stand-in for the Financial service tier's petty cash contracts: paid-in/paid-out transactions,
// their types and reimbursement departments and subjects.
using System;
using System.Collections.Generic;

namespace Brinofen.Financial.Services.Contracts.QueryServices
{
    using Brinofen.Financial.Services.Contracts.Responses;

    public interface IPettyCashQueryService
    {
        IEnumerable<TransactionPettyCashResponse> GetPettyCashTransactions(long entityId, DateTime startDate, DateTime endDate);

        /// <summary>The reimbursement of the transaction, or null.</summary>
        PettyCashReimbursementResponse GetReimburseDetails(long transactionPettyCashId);

        IEnumerable<PettyCashTypeResponse> GetPettyCashTypes();
        IEnumerable<PettyCashReimburseDepartmentResponse> GetPettyCashReimburseDepartments();
        IEnumerable<PettyCashReimburseSubjectResponse> GetPettyCashReimburseSubjects();
    }
}

namespace Brinofen.Financial.Services.Contracts.Responses
{
    public class TransactionPettyCashResponse
    {
        public long Id { get; set; }
        public DateTime BusinessDay { get; set; }
        public int PettyCashTypeId { get; set; }
        public string PettyCashType { get; set; }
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
    }

    public class PettyCashReimbursementResponse
    {
        public long Id { get; set; }
        public long? DepartmentId { get; set; }
        public long? SubjectId { get; set; }
    }

    public class PettyCashTypeResponse
    {
        public int Value { get; set; }
        public string Name { get; set; }
    }

    public class PettyCashReimburseDepartmentResponse
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string Code { get; set; }
    }

    public class PettyCashReimburseSubjectResponse
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
    }
}
