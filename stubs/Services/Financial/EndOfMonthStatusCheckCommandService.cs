// Stand-in for the Financial service tier's end-of-month status check commands: each section of a
// stored status check is saved or completed, expenses, accruals and utility answers are kept as
// stored rows, and marking the month end stores a period close.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Administration.Services;
using Brinofen.Financial.Services.Contracts.CommandServices;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Foundation.Services;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Stubs;

namespace Brinofen.Financial.Services
{
    public class EndOfMonthStatusCheckCommandService : IEndOfMonthStatusCheckCommandService
    {
        public int MarkMonthEnd(EndOfMonthApiAttributesRequest request)
        {
            var month = PeriodCloseQueryService.Month(request.ApplicablePeriod);
            lock (Store.Sync)
            {
                var closes = PeriodCloseQueryService.PeriodCloses;
                var close = closes.FirstOrDefault(x => x.EntityId == request.EntityId && PeriodCloseQueryService.Month(x.Period) == month);
                if (close == null)
                {
                    close = new StoredPeriodClose { Id = Store.NextId(closes, x => x.Id), EntityId = request.EntityId, Period = month, ClosedByUserId = request.UserId, ClosedDate = DateTime.Now };
                    closes.Add(close);
                }

                return (int)close.Id;
            }
        }

        public void UpdateGiveawaysStatusCheck(EndOfMonthApiAttributesRequest request) => Update(request, x => x.GiveawaysStatus = true);

        public void UpdateSupplierInvoiceStatusCheck(EndOfMonthApiAttributesRequest request) => Update(request, x => x.SupplierInvoiceStatus = true);

        public void UpdateWageAccrual(decimal amount, bool complete, EndOfMonthApiAttributesRequest request) => Update(request, x =>
        {
            x.WageAccrualAmount = amount;
            x.WageAccrualStatus = complete;
        });

        public void UpdateCommentsStatusCheck(string comment, bool complete, long userId, EndOfMonthApiAttributesRequest request) => Update(request, x =>
        {
            x.Comments = comment;
            x.CommentsStatus = complete;
            x.CommentsLastEditedByUserName = Store.Table<StoredUser>("users").FirstOrDefault(y => y.Id == userId)?.UserName;
        });

        public void UpdateRefillsStatusCheck(short refill, bool complete, EndOfMonthApiAttributesRequest request) => Update(request, x =>
        {
            x.Refills = refill;
            x.RefillsStatus = complete;
        });

        public void UpdateExpenseUnpaidStatusCheck(EndOfMonthApiAttributesRequest request) => Update(request, x => x.ExpenseUnpaidStatus = true);

        public void UpdateExpenseTransferStatusCheck(EndOfMonthApiAttributesRequest request) => Update(request, x => x.ExpenseTransferStatus = true);

        public void UpdateReportsStatusCheck(EndOfMonthApiAttributesRequest request) => Update(request, x => x.ReportsStatus = true);

        public void UpdateAccrualsAndReversalsStatusCheck(EndOfMonthApiAttributesRequest request) => Update(request, x => x.AccrualsAndReversalsStatus = true);

        /// <summary>Replaces the status check's utility answers and sets the section's status.</summary>
        public void UpdateUtilityThresholds(EndOfMonthApiAttributesRequest request, bool complete, IEnumerable<EndOfMonthStatusCheckUtilityThresholdResponse> thresholds) => Update(request, x =>
        {
            var reasons = EndOfMonthStatusCheckQueryService.Reasons;
            reasons.RemoveAll(y => y.EndOfMonthStatusCheckId == x.Id);
            foreach (var threshold in thresholds ?? Enumerable.Empty<EndOfMonthStatusCheckUtilityThresholdResponse>())
            {
                reasons.Add(new StoredUtilityThresholdReason
                {
                    Id = Store.NextId(reasons, y => y.Id),
                    EndOfMonthStatusCheckId = x.Id,
                    ExternalIdentifier = threshold.ExternalIdentifier,
                    Reason = threshold.Reason,
                    AllowAccrual = threshold.AllowAccrual,
                    AccrualAmount = threshold.AccrualAmount,
                    NoPaymentReason = threshold.NoPaymentReason
                });
            }

            x.UtilityThresholdStatus = complete;
        });

        /// <summary>Inserts the expense when its id is 0, else replaces the status check's expense of that id.</summary>
        public void UpdateExpense(EndOfMonthApiAttributesRequest request, EndOfMonthStatusCheckExpenseResponse expense) => Update(request, x =>
        {
            expense.EndOfMonthStatusCheckId = x.Id;
            expense.TransferToStoreDisplay = expense.TransferToStoreEntityId == null ? null
                : new EntityQueryService().GetById(expense.TransferToStoreEntityId.Value).Name;
            Save(EndOfMonthStatusCheckQueryService.Expenses, expense, y => y.Id, (y, id) => y.Id = id, x.Id, y => y.EndOfMonthStatusCheckId);
        });

        public void DeleteExpense(EndOfMonthApiAttributesRequest request, long expenseId) => Update(request, x =>
        {
            if (EndOfMonthStatusCheckQueryService.Expenses.RemoveAll(y => y.Id == expenseId && y.EndOfMonthStatusCheckId == x.Id) == 0)
            {
                throw new MissingResourceException("Expense not found.");
            }
        });

        public void UpdateAccrualsAndReversals(EndOfMonthApiAttributesRequest request, EndOfMonthStatusCheckAccrualsAndReversalsResponse rule) => Update(request, x =>
        {
            rule.EndOfMonthStatusCheckId = x.Id;
            Save(EndOfMonthStatusCheckQueryService.Accruals, rule, y => y.Id, (y, id) => y.Id = id, x.Id, y => y.EndOfMonthStatusCheckId);
        });

        public void DeleteAccrualsAndReversals(EndOfMonthApiAttributesRequest request, long ruleId) => Update(request, x =>
        {
            if (EndOfMonthStatusCheckQueryService.Accruals.RemoveAll(y => y.Id == ruleId && y.EndOfMonthStatusCheckId == x.Id) == 0)
            {
                throw new MissingResourceException("Accrual or reversal not found.");
            }
        });

        /// <summary>Runs the change on the request's status check of its entity.</summary>
        private static void Update(EndOfMonthApiAttributesRequest request, Action<EndOfMonthStatusCheckResponse> change)
        {
            lock (Store.Sync)
            {
                change(EndOfMonthStatusCheckQueryService.StatusCheck(request.EntityId, request.EndOfMonthStatusCheckId));
            }
        }

        private static void Save<T>(List<T> rows, T row, Func<T, long> id, Action<T, long> setId, long checkId, Func<T, long> checkIdOf)
        {
            if (id(row) == 0)
            {
                setId(row, Store.NextId(rows, id));
                rows.Add(row);
                return;
            }

            var index = rows.FindIndex(x => id(x) == id(row) && checkIdOf(x) == checkId);
            if (index < 0)
            {
                throw new MissingResourceException("Row not found.");
            }

            rows[index] = row;
        }
    }
}
