// Stand-in for the Financial service tier's petty cash commands over the store's "pettyCash"
// (transactions) and "pettyCashReimbursements" (their reimbursement department and subject) tables.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Financial.Services.Contracts.CommandServices;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Stubs;
using Newtonsoft.Json.Linq;

namespace Brinofen.Financial.Services
{
    public class StoredPettyCashReimbursement
    {
        public long Id { get; set; }
        public long TransactionPettyCashId { get; set; }
        public long? DepartmentId { get; set; }
        public long? SubjectId { get; set; }
    }

    public class TransactionPettyCashCommandService : ITransactionPettyCashCommandService
    {
        /// <summary>The petty cash type of money handed out of the drawer.</summary>
        public const int PaidOutType = 1;

        public static List<PettyCashWithReimburseRequest> Transactions => Store.Table<PettyCashWithReimburseRequest>("pettyCash");

        public static List<StoredPettyCashReimbursement> Reimbursements => Store.Table<StoredPettyCashReimbursement>("pettyCashReimbursements");

        public PettyCashWithReimburseRequest SaveOrUpdate(PettyCashWithReimburseRequest request, long userId)
        {
            lock (Store.Sync)
            {
                var saved = JObject.FromObject(request).ToObject<PettyCashWithReimburseRequest>();
                var index = Transactions.FindIndex(x => x.Id == saved.Id && x.EntityId == saved.EntityId);
                if (saved.Id != 0 && index < 0)
                {
                    throw new MissingResourceException("Petty cash not found.");
                }

                if (saved.TransactionDate == default(DateTime))
                {
                    saved.TransactionDate = index < 0 ? DateTime.Now : Transactions[index].TransactionDate;
                }

                if (index < 0)
                {
                    saved.Id = Store.NextId(Transactions, x => x.Id);
                    Transactions.Add(saved);
                }
                else
                {
                    Transactions[index] = saved;
                }

                var reimbursement = Reimbursements.FirstOrDefault(x => x.TransactionPettyCashId == saved.Id);
                if (saved.DeptId.HasValue || saved.SubjectId.HasValue)
                {
                    if (reimbursement == null)
                    {
                        reimbursement = new StoredPettyCashReimbursement { Id = Store.NextId(Reimbursements, x => x.Id), TransactionPettyCashId = saved.Id };
                        Reimbursements.Add(reimbursement);
                    }

                    reimbursement.DepartmentId = saved.DeptId;
                    reimbursement.SubjectId = saved.SubjectId;
                    saved.ReimburseId = reimbursement.Id;
                }
                else
                {
                    Reimbursements.Remove(reimbursement);
                    saved.ReimburseId = null;
                }

                return saved;
            }
        }

        /// <summary>Deletes the transaction, its reimbursement and the paid-out of a collected sale it records.</summary>
        public void Delete(long entityId, long pettyCashId, long userId)
        {
            lock (Store.Sync)
            {
                if (Transactions.RemoveAll(x => x.Id == pettyCashId && x.EntityId == entityId) == 0)
                {
                    throw new MissingResourceException("Petty cash not found.");
                }

                Reimbursements.RemoveAll(x => x.TransactionPettyCashId == pettyCashId);
                Ledger.Payments.RemoveAll(x => x.TransactionPettyCashId == pettyCashId);
            }
        }

        /// <summary>Records money of a collected sale handed back to the customer; answers the transaction's id.</summary>
        public static long PayOut(long entityId, DateTime businessDay, decimal amount, string comments, long userId)
        {
            var transaction = new PettyCashWithReimburseRequest
            {
                Id = Store.NextId(Transactions, x => x.Id),
                EntityId = entityId,
                BusinessDay = businessDay.Date,
                PettyCashTypeId = PaidOutType,
                TransactionDate = DateTime.Now,
                TotalAmount = amount,
                Comments = comments,
                Supplier = "CustomerSales"
            };
            Transactions.Add(transaction);
            return transaction.Id;
        }
    }
}
