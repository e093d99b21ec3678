// Stand-in for the Financial service tier's petty cash queries: the stored transactions with
// their type's name, and the types, reimbursement departments and subjects ("pettyCashTypes",
// "pettyCashReimburseDepartments", "pettyCashReimburseSubjects").
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Financial.Services.Contracts.QueryServices;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Stubs;
using Newtonsoft.Json.Linq;

namespace Brinofen.Financial.Services
{
    public class PettyCashQueryService : IPettyCashQueryService
    {
        public IEnumerable<TransactionPettyCashResponse> GetPettyCashTransactions(long entityId, DateTime startDate, DateTime endDate)
        {
            return TransactionPettyCashCommandService.Transactions
                .Where(x => x.EntityId == entityId && x.BusinessDay.Date >= startDate.Date && x.BusinessDay.Date <= endDate.Date)
                .Select(x =>
                {
                    var response = JObject.FromObject(x).ToObject<TransactionPettyCashResponse>();
                    response.PettyCashType = GetPettyCashTypes().FirstOrDefault(t => t.Value == x.PettyCashTypeId)?.Name;
                    return response;
                }).ToList();
        }

        public PettyCashReimbursementResponse GetReimburseDetails(long transactionPettyCashId)
        {
            var reimbursement = TransactionPettyCashCommandService.Reimbursements.FirstOrDefault(x => x.TransactionPettyCashId == transactionPettyCashId);
            return reimbursement == null ? null : new PettyCashReimbursementResponse
            {
                Id = reimbursement.Id,
                DepartmentId = reimbursement.DepartmentId,
                SubjectId = reimbursement.SubjectId
            };
        }

        public IEnumerable<PettyCashTypeResponse> GetPettyCashTypes() => Store.Table<PettyCashTypeResponse>("pettyCashTypes");

        public IEnumerable<PettyCashReimburseDepartmentResponse> GetPettyCashReimburseDepartments() => Store.Table<PettyCashReimburseDepartmentResponse>("pettyCashReimburseDepartments");

        public IEnumerable<PettyCashReimburseSubjectResponse> GetPettyCashReimburseSubjects() => Store.Table<PettyCashReimburseSubjectResponse>("pettyCashReimburseSubjects");
    }
}
