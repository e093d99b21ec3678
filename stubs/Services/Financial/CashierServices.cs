// Stand-in for the Financial service tier's cashier settlement: the stored cashier shifts (cash
// deposits) of a day, their financial group lines and KPIs, and releasing, settling and
// authorising them; and the stored change fund counts by id.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Financial.Services.Contracts.CommandServices;
using Brinofen.Financial.Services.Contracts.QueryServices;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Stubs;
using static Brinofen.Financial.Services.CashManagementData;

namespace Brinofen.Financial.Services
{
    public class TransactionCashDepositQueryService : ITransactionCashDepositQueryService
    {
        /// <summary>The day's closed cashiers, the ones to settle.</summary>
        public IEnumerable<CashDepositResponse> GetCashiers(long entityId, DateTime businessDate)
        {
            lock (Store.Sync)
            {
                return CashDepositsOf(entityId, businessDate).Where(x => x.Closed).Select(ToResponse).ToList();
            }
        }

        public IEnumerable<CashDepositResponse> GetOpenAndCloseCashiers(long entityId, DateTime businessDate)
        {
            lock (Store.Sync)
            {
                return CashDepositsOf(entityId, businessDate).Select(ToResponse).ToList();
            }
        }

        /// <summary>The financial groups of the cash deposit whose count this is.</summary>
        public IEnumerable<FinancialLinkedGroupResponse> GetCashierSummary(long transactionCashCountId)
        {
            lock (Store.Sync)
            {
                var deposits = CashDeposits.Where(x => x.CashCountId == transactionCashCountId).ToList();
                return deposits.Any() ? GroupTotals(x => true, LinesOf(deposits)) : new List<FinancialLinkedGroupResponse>();
            }
        }

        /// <summary>What the clerk's shift counted for each group, beside what the registers polled.</summary>
        public IEnumerable<CashierSettlementKPIResponse> GetCashierSettlementKPIs(long entityId, long clerkId, DateTime businessDay, int shiftNumber)
        {
            lock (Store.Sync)
            {
                var lines = LinesOf(CashDepositsOf(entityId, businessDay).Where(x => x.OperatorId == clerkId && x.ShiftNumber == shiftNumber)).ToList();
                return FinancialGroups.Where(x => x.Active).OrderBy(x => x.SortOrder).Select(g => new CashierSettlementKPIResponse
                {
                    FinancialGroupID = g.FinancialGroupId,
                    Description = g.Description,
                    SortOrder = g.SortOrder,
                    Active = g.Active,
                    Status = g.Status,
                    FunctionEnum = g.FunctionEnum,
                    Quantity = (double)lines.Where(x => x.FinancialGroupId == g.FinancialGroupId).Sum(x => x.Quantity),
                    Amount = (double)lines.Where(x => x.FinancialGroupId == g.FinancialGroupId).Sum(x => x.Amount),
                    QuantityPolled = (double)lines.Where(x => x.FinancialGroupId == g.FinancialGroupId).Sum(x => x.QuantityPolled),
                    AmountPolled = (double)lines.Where(x => x.FinancialGroupId == g.FinancialGroupId).Sum(x => x.AmountPolled)
                }).ToList();
            }
        }
    }

    public class TransactionCashDepositCommandService : ITransactionCashDepositCommandService
    {
        /// <summary>Closes the cashier's shift, so it can be counted and settled.</summary>
        public void ReleaseCashDeposit(long transactionCashDepositId, long userId)
        {
            lock (Store.Sync)
            {
                var deposit = CashDepositById(transactionCashDepositId);
                if (!deposit.Closed)
                {
                    deposit.Closed = true;
                    deposit.CloseDate = StoreTime(deposit.EntityId);
                }
            }
        }

        /// <summary>Settles the counted amounts of a deposit not yet authorised; false otherwise.</summary>
        public bool UpdateCashDepositAmounts(CashDepositRequest request, IEnumerable<FinancialLinkedGroupRequest> financialLinkedGroups, long userId)
        {
            lock (Store.Sync)
            {
                var deposit = CashDeposits.FirstOrDefault(x => x.Id == request.Id);
                if (deposit == null || deposit.Authorized == 1)
                {
                    return false;
                }

                deposit.CashDepositAmount = request.CashDepositAmount;
                deposit.CheckDepositAmount = request.CheckDepositAmount;
                deposit.ExplainVariance = request.ExplainVariance;
                foreach (var group in financialLinkedGroups ?? Enumerable.Empty<FinancialLinkedGroupRequest>())
                {
                    var line = DepositLines.FirstOrDefault(x => x.CashDepositId == deposit.Id && x.FinancialGroupId == group.FinancialGroupId);
                    if (line == null)
                    {
                        DepositLines.Add(line = new DepositLine { Id = Store.NextId(DepositLines, x => x.Id), CashDepositId = deposit.Id, FinancialGroupId = group.FinancialGroupId });
                    }

                    line.Amount = group.Amount;
                    line.Quantity = group.Quantity;
                }

                return true;
            }
        }

        /// <summary>Authorises a closed cashier's settlement; an open one is refused.</summary>
        public void AuthorizeCashDeposit(long transactionCashDepositId, long userId)
        {
            lock (Store.Sync)
            {
                var deposit = CashDepositById(transactionCashDepositId);
                if (!deposit.Closed)
                {
                    throw new PreconditionFailedException("Cashier " + deposit.Cashier + " is still open.");
                }

                deposit.Authorized = 1;
                deposit.AuthorizedBy = userId;
            }
        }
    }

    public class TransactionCashCountQueryService : ITransactionCashCountQueryService
    {
        public TransactionCashCountResponse GetById(long transactionCashCountId)
        {
            lock (Store.Sync)
            {
                return CashCounts.FirstOrDefault(x => x.Id == transactionCashCountId)
                    ?? throw new MissingResourceException("Cash count " + transactionCashCountId + " not found.");
            }
        }
    }
}
