// Stand-in for the Financial service tier's cash management database: the stored records of
// cashier shifts (cash deposits) and their financial lines, change fund counts and movements,
// bankings, deposit bags, dispatches, sales and paid in/outs, and the figures
// computed from them that several services share.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Administration.Services;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Financial.Services.Contracts.Enums;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Foundation.Services;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Stubs;

namespace Brinofen.Financial.Services
{
    public static class CashManagementData
    {
        public class CashDeposit
        {
            public long Id { get; set; }
            public long EntityId { get; set; }
            public DateTime BusinessDay { get; set; }
            public long OperatorId { get; set; }
            public string Cashier { get; set; }
            public string RegisterName { get; set; }
            public int RegisterNumber { get; set; }
            public long ShiftNumber { get; set; }
            public DateTime StartDate { get; set; }
            public DateTime? CloseDate { get; set; }
            public bool Closed { get; set; }
            public int Authorized { get; set; }
            public long? AuthorizedBy { get; set; }
            public string BankingType { get; set; } = "Cashier";
            public decimal RegisterSales { get; set; }
            public decimal ExpectedDepositAmount { get; set; }
            public decimal CashDepositAmount { get; set; }
            public decimal CheckDepositAmount { get; set; }
            public string ExplainVariance { get; set; }
            public long CashCountId { get; set; }
        }

        /// <summary>A financial group's amount counted (and polled from the register) for a cash deposit.</summary>
        public class DepositLine
        {
            public long Id { get; set; }
            public long CashDepositId { get; set; }
            public short FinancialGroupId { get; set; }
            public decimal Amount { get; set; }
            public decimal Quantity { get; set; }
            public decimal AmountPolled { get; set; }
            public decimal QuantityPolled { get; set; }
        }

        public class FinancialGroup
        {
            public short FinancialGroupId { get; set; }
            public string Description { get; set; }
            public int OperationEnum { get; set; }
            public short SortOrder { get; set; }
            public int Status { get; set; }
            public short FunctionEnum { get; set; }
            public bool Active { get; set; }
            public bool InFinalizeDay { get; set; }
            public bool InDailySummary { get; set; }
        }

        /// <summary>A financial group's amount of a banking close, as last recalculated.</summary>
        public class CloseLine
        {
            public long BankingCloseId { get; set; }
            public short FinancialGroupId { get; set; }
            public decimal Amount { get; set; }
            public decimal Quantity { get; set; }
        }

        public class FloatCount
        {
            public long FloatCountId { get; set; }
            public long EntityId { get; set; }
            public DateTime FloatDate { get; set; }
            public int BankingTypeId { get; set; }
            public bool Authorised { get; set; }
            public string AuthorisedBy1 { get; set; }
            public string Comments { get; set; }
            public long UserId { get; set; }
            public long CashCountId { get; set; }
        }

        public class FloatMovement
        {
            public long Id { get; set; }
            public long EntityId { get; set; }
            public int FloatMovementType { get; set; }
            public DateTime StoreTimestamp { get; set; }
            public DateTime FloatDate { get; set; }
            public decimal Amount { get; set; }
            public string WitnessName { get; set; }
            public long ReferenceId { get; set; }
            public long? ManagerId { get; set; }
            public bool Deleted { get; set; }
            public long? DeletedByUserId { get; set; }
            public DateTime? DeletedTimestamp { get; set; }
        }

        public class Banking
        {
            public long Id { get; set; }
            public long EntityId { get; set; }
            public DateTime CreateDate { get; set; }
            public bool Completed { get; set; }
        }

        /// <summary>A deposit bag of an entity's banking day.</summary>
        public class Deposit
        {
            public long Id { get; set; }
            public long EntityId { get; set; }
            public DateTime BusinessDay { get; set; }
            public DateTime TransactionTime { get; set; }
            public string BagNumber { get; set; }
            public decimal DepositAmount { get; set; }
            public decimal AutoBillAmount { get; set; }
            public decimal ManualCashAmount { get; set; }
            public decimal ManualCheckAmount { get; set; }
            public bool ManualCashAmountDispatched { get; set; }
            public bool ManualCheckAmountDispatched { get; set; }
            public string UserName { get; set; }
            public string Comment { get; set; }
        }

        public class Dispatch
        {
            public long Id { get; set; }
            public long DepositId { get; set; }
            public DateTime TransactionTime { get; set; }
            public decimal ManualCashAmount { get; set; }
            public decimal ManualCheckAmount { get; set; }
            public string UserName { get; set; }
            public string WitnessUserName { get; set; }
            public string Comment { get; set; }
        }

        public class GLAccount
        {
            public string Number { get; set; }
            public string Name { get; set; }
            public string TranslatedName { get; set; }
            public int SortOrder { get; set; }
            public int Usage { get; set; }
        }

        /// <summary>A day's sales polled from an entity's registers.</summary>
        public class Sale
        {
            public long EntityId { get; set; }
            public DateTime BusinessDay { get; set; }
            public double RegisterSales { get; set; }
            public double Voids { get; set; }
            public double PromoFree { get; set; }
            public double Discounts { get; set; }
            public double Tax { get; set; }
            public decimal ThirdPartyTax { get; set; }
            public int Transactions { get; set; }
        }

        public class SafeSetting
        {
            public long EntityId { get; set; }
            public bool SmartSafe { get; set; }
        }

        public static List<CashDeposit> CashDeposits => Store.Table<CashDeposit>("cashDeposits");
        public static List<DepositLine> DepositLines => Store.Table<DepositLine>("cashDepositLines");
        public static List<FinancialGroup> FinancialGroups => Store.Table<FinancialGroup>("financialGroups");
        public static List<CloseLine> CloseLines => Store.Table<CloseLine>("bankingCloseLines");
        public static List<FloatCount> FloatCounts => Store.Table<FloatCount>("floatCounts");
        public static List<TransactionCashCountResponse> CashCounts => Store.Table<TransactionCashCountResponse>("cashCounts");
        public static List<FloatMovement> FloatMovements => Store.Table<FloatMovement>("floatMovements");
        public static List<Banking> Bankings => Store.Table<Banking>("bankings");
        public static List<Deposit> Deposits => Store.Table<Deposit>("bankingDeposits");
        public static List<Dispatch> Dispatches => Store.Table<Dispatch>("depositDispatches");
        public static List<AchDetailResponse> AchDetails => Store.Table<AchDetailResponse>("achDetails");
        public static List<GLAccount> GLAccounts => Store.Table<GLAccount>("glAccounts");
        public static List<Sale> Sales => Store.Table<Sale>("sales");
        public static List<PettyCashWithReimburseRequest> PaidInOuts => Store.Table<PettyCashWithReimburseRequest>("pettyCash");
        public static List<BankingCloseResponse> Closes => Store.Table<BankingCloseResponse>("bankingCloses");

        public static IEnumerable<CashDeposit> CashDepositsOf(long entityId, DateTime day) =>
            CashDeposits.Where(x => x.EntityId == entityId && x.BusinessDay == day.Date);

        public static IEnumerable<Deposit> DepositsOf(long entityId, DateTime day) =>
            Deposits.Where(x => x.EntityId == entityId && x.BusinessDay == day.Date);

        public static IEnumerable<FloatMovement> MovementsOf(long entityId, DateTime day) =>
            FloatMovements.Where(x => x.EntityId == entityId && x.FloatDate == day.Date && !x.Deleted);

        public static IEnumerable<PettyCashWithReimburseRequest> PaidInOutsOf(long entityId, DateTime day) =>
            PaidInOuts.Where(x => x.EntityId == entityId && x.BusinessDay == day.Date);

        public static BankingCloseResponse CloseOf(long entityId, DateTime day) =>
            Closes.FirstOrDefault(x => x.EntityId == entityId && x.BankingDate == day.Date);

        public static BankingCloseResponse Close(long entityId, long bankingCloseId) =>
            Closes.FirstOrDefault(x => x.Id == bankingCloseId && x.EntityId == entityId)
            ?? throw new MissingResourceException("Banking close " + bankingCloseId + " of entity " + entityId + " not found.");

        public static CashDeposit CashDepositById(long id) =>
            CashDeposits.FirstOrDefault(x => x.Id == id) ?? throw new MissingResourceException("Cash deposit " + id + " not found.");

        public static Banking BankingOf(long entityId, DateTime day, bool create)
        {
            var banking = Bankings.FirstOrDefault(x => x.EntityId == entityId && x.CreateDate == day.Date);
            if (banking == null && create)
            {
                Bankings.Add(banking = new Banking { Id = Store.NextId(Bankings, x => x.Id), EntityId = entityId, CreateDate = day.Date });
            }

            return banking;
        }

        /// <summary>What the cashiers counted for the day plus what the change fund sent to the bank.</summary>
        public static decimal ExpectedDeposit(long entityId, DateTime day) =>
            CashDepositsOf(entityId, day).Sum(x => x.CashDepositAmount + x.CheckDepositAmount) + ChangeFundDeposit(entityId, day);

        /// <summary>The change fund's cash management movements out of the fund (to the bank) of the day.</summary>
        public static decimal ChangeFundDeposit(long entityId, DateTime day) =>
            -MovementsOf(entityId, day).Where(x => x.FloatMovementType == (int)ChangeFundType.CashManagement && x.Amount < 0).Sum(x => x.Amount);

        public static decimal Deposited(long entityId, DateTime day) => DepositsOf(entityId, day).Sum(x => x.DepositAmount);

        /// <summary>A new count of the day: the last closing count before it, and the day's movements.</summary>
        public static TransactionCashCountResponse NewCount(long entityId, DateTime day)
        {
            var lastClosing = FloatCounts
                .Where(x => x.EntityId == entityId && x.FloatDate < day.Date && x.BankingTypeId == (int)ChangeFundType.Closing)
                .OrderByDescending(x => x.FloatDate).FirstOrDefault();
            var movements = MovementsOf(entityId, day).ToList();
            var count = new TransactionCashCountResponse
            {
                EntityId = entityId,
                BusinessDay = day.Date,
                PreviousDayClosingBalance = lastClosing == null ? 0 : CashCounts.First(x => x.Id == lastClosing.CashCountId).TotalCount,
                Received = movements.Where(x => x.Amount > 0).Sum(x => x.Amount),
                Deposited = -movements.Where(x => x.Amount < 0).Sum(x => x.Amount)
            };
            count.ExpectedBalance = count.PreviousDayClosingBalance + count.Received - count.Deposited;
            return count;
        }

        public static CashDepositResponse ToResponse(CashDeposit x) => new CashDepositResponse
        {
            TransactionCashDepositID = x.Id,
            EntityId = x.EntityId,
            BusinessDay = x.BusinessDay,
            StartDate = x.StartDate,
            EndDate = x.CloseDate ?? default(DateTime),
            CloseDate = x.CloseDate ?? default(DateTime),
            Cashier = x.Cashier,
            OperatorId = x.OperatorId,
            RegisterName = x.RegisterName,
            RegisterNumber = x.RegisterNumber,
            ShiftNumber = x.ShiftNumber,
            Type = x.Closed ? "Closed" : "Open",
            Authorized = x.Authorized,
            RegisterSales = x.RegisterSales,
            ExpectedDepositAmount = x.ExpectedDepositAmount,
            CashDepositAmount = x.CashDepositAmount,
            CheckDepositAmount = x.CheckDepositAmount,
            DepositAmount = x.CashDepositAmount + x.CheckDepositAmount,
            Variance = x.CashDepositAmount + x.CheckDepositAmount - x.ExpectedDepositAmount,
            ExplainVariance = x.ExplainVariance
        };

        /// <summary>The groups that pass the filter, in their order, with the lines' totals of each.</summary>
        public static IEnumerable<FinancialLinkedGroupResponse> GroupTotals(
            Func<FinancialGroup, bool> filter, IEnumerable<DepositLine> depositLines, IEnumerable<CloseLine> closeLines = null)
        {
            var lines = depositLines.Select(x => new { x.Id, x.FinancialGroupId, x.Amount, x.Quantity })
                .Concat((closeLines ?? Enumerable.Empty<CloseLine>()).Select(x => new { Id = 0L, x.FinancialGroupId, x.Amount, x.Quantity }))
                .ToList();
            return FinancialGroups.Where(x => x.Active && filter(x)).OrderBy(x => x.SortOrder).Select(g => new FinancialLinkedGroupResponse
            {
                TransactionCashDepositFinancialID = lines.Where(x => x.FinancialGroupId == g.FinancialGroupId).Select(x => x.Id).FirstOrDefault(),
                FinancialGroupId = g.FinancialGroupId,
                Description = g.Description,
                OperationEnum = g.OperationEnum,
                SortOrder = g.SortOrder,
                Status = g.Status,
                FunctionEnum = g.FunctionEnum,
                Amount = lines.Where(x => x.FinancialGroupId == g.FinancialGroupId).Sum(x => x.Amount),
                Quantity = lines.Where(x => x.FinancialGroupId == g.FinancialGroupId).Sum(x => x.Quantity)
            }).ToList();
        }

        public static IEnumerable<DepositLine> LinesOf(IEnumerable<CashDeposit> deposits)
        {
            var ids = new HashSet<long>(deposits.Select(x => x.Id));
            return DepositLines.Where(x => ids.Contains(x.CashDepositId));
        }

        /// <summary>The close's figures from the day's sales, cashier deposits, deposit bags and paid in/outs.</summary>
        public static void Recalculate(BankingCloseResponse close)
        {
            var sales = Sales.Where(x => x.EntityId == close.EntityId && x.BusinessDay == close.BankingDate).ToList();
            close.RegisterSales = sales.Sum(x => x.RegisterSales);
            close.Voids = sales.Sum(x => x.Voids);
            close.PromoFree = sales.Sum(x => x.PromoFree);
            close.Discounts = sales.Sum(x => x.Discounts);
            close.Tax = sales.Sum(x => x.Tax);
            close.NetSales = close.RegisterSales - close.Voids - close.PromoFree - close.Discounts;
            close.NetSalesWithTax = close.NetSales + close.Tax;
            close.TotalTransactions = sales.Sum(x => x.Transactions);
            close.CashupDeposit = ExpectedDeposit(close.EntityId, close.BankingDate);
            close.DepositPMActual = (double)Deposited(close.EntityId, close.BankingDate);
            close.BankingVariance = Deposited(close.EntityId, close.BankingDate) - close.CashupDeposit;
            close.CashVariance = (double)CashDepositsOf(close.EntityId, close.BankingDate).Sum(x => x.CashDepositAmount + x.CheckDepositAmount - x.ExpectedDepositAmount);
            close.PettyCash = PaidInOutsOf(close.EntityId, close.BankingDate).Sum(x => x.TotalAmount);
            close.TransactionDate = DateTime.Now;
        }

        public static UserResponse User(long? userId)
        {
            var user = Store.Table<StoredUser>("users").FirstOrDefault(x => x.Id == userId);
            return user == null ? null : new UserResponse { Id = user.Id, UserName = user.UserName, FirstName = user.FirstName, LastName = user.LastName };
        }

        public static DateTime StoreTime(long entityId) => new EntityTimeQueryService().GetCurrentStoreTime(entityId);
    }
}
