// Stand-in for the Financial service tier's banking services: GL accounts, a store's banking of a
// day, its deposit bags (smart and non-smart safe), ACH details and dispatches, and the banking
// close commands (recalculation of the close's financial groups, draft, authorisation), over the
// stored cash management records.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Administration.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.CommandServices;
using Brinofen.Financial.Services.Contracts.QueryServices;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Foundation.Services;
using Brinofen.Stubs;
using static Brinofen.Financial.Services.CashManagementData;

namespace Brinofen.Financial.Services
{
    public class BankingQueryService : IBankingQueryService
    {
        public IEnumerable<GLAccountResponse> GetGLAccountsByType(long entityId, Enum type)
        {
            var usage = Convert.ToInt32(type);
            lock (Store.Sync)
            {
                return GLAccounts.Where(x => (x.Usage & usage) == usage).OrderBy(x => x.SortOrder)
                    .Select(x => new GLAccountResponse { Number = x.Number, Name = x.Name, TranslatedName = x.TranslatedName, SortOrder = x.SortOrder })
                    .ToList();
            }
        }

        public BankingResponse GetBankingByEntityAndDate(long entityId, DateTime businessDate)
        {
            lock (Store.Sync)
            {
                var banking = BankingOf(entityId, businessDate, false);
                return banking == null ? null : new BankingResponse
                {
                    Id = banking.Id,
                    EntityId = banking.EntityId,
                    CreateDate = banking.CreateDate,
                    Completed = banking.Completed,
                    ActualDepositTotal = DepositsOf(entityId, businessDate).Any() ? Deposited(entityId, businessDate) : (decimal?)null
                };
            }
        }

        public IEnumerable<BankingDepositForDispatchResponse> GetBankingDepositsEligibleToBeDispatched(long entityId, DateTime cutoffDate)
        {
            lock (Store.Sync)
            {
                return Deposits.Where(x => x.EntityId == entityId && x.BusinessDay <= cutoffDate.Date
                        && ((x.ManualCashAmount > 0 && !x.ManualCashAmountDispatched) || (x.ManualCheckAmount > 0 && !x.ManualCheckAmountDispatched)))
                    .OrderBy(x => x.BusinessDay)
                    .Select(x => new BankingDepositForDispatchResponse
                    {
                        Id = x.Id,
                        EntityId = x.EntityId,
                        CreateDate = x.TransactionTime,
                        BagNumber = x.BagNumber,
                        DepositAmount = x.DepositAmount,
                        AutoBillAmount = x.AutoBillAmount,
                        ManualCashAmount = x.ManualCashAmount,
                        ManualCashAmountDispatched = x.ManualCashAmountDispatched,
                        ManualCheckAmount = x.ManualCheckAmount,
                        ManualCheckAmountDispatched = x.ManualCheckAmountDispatched,
                        TotalManualAmount = x.ManualCashAmount + x.ManualCheckAmount,
                        BusinessDay = x.BusinessDay,
                        TransactionTime = x.TransactionTime,
                        UserName = x.UserName,
                        Comment = x.Comment
                    }).ToList();
            }
        }

        public IEnumerable<BankingDepositDispatchedResponse> GetBankingDepositsWithDispatches(long entityId, DateTime businessDay)
        {
            lock (Store.Sync)
            {
                return DepositsOf(entityId, businessDay)
                    .Join(Dispatches, x => x.Id, y => y.DepositId, (x, y) => new BankingDepositDispatchedResponse
                    {
                        Id = x.Id,
                        EntityId = x.EntityId,
                        CreateDate = x.TransactionTime,
                        BagNumber = x.BagNumber,
                        ManualCashAmount = y.ManualCashAmount,
                        ManualCheckAmount = y.ManualCheckAmount,
                        TotalManualAmount = y.ManualCashAmount + y.ManualCheckAmount,
                        Comment = y.Comment,
                        WitnessUserName = y.WitnessUserName,
                        UserName = y.UserName,
                        TransactionTime = y.TransactionTime,
                        BusinessDay = x.BusinessDay,
                        DispatchId = y.Id
                    }).ToList();
            }
        }

        /// <summary>Dispatches the checked manual amounts not yet dispatched; true when any was.</summary>
        public bool ProcessDispatch(IEnumerable<BankingDepositForDispatchRequest> requests)
        {
            var dispatched = false;
            lock (Store.Sync)
            {
                foreach (var request in requests ?? Enumerable.Empty<BankingDepositForDispatchRequest>())
                {
                    var deposit = Deposits.FirstOrDefault(x => x.Id == request.Id);
                    if (deposit == null)
                    {
                        continue;
                    }

                    var cash = request.IsManualCashAmountDispatchedChecked && !deposit.ManualCashAmountDispatched ? deposit.ManualCashAmount : 0;
                    var check = request.IsManualCheckAmountDispatchedChecked && !deposit.ManualCheckAmountDispatched ? deposit.ManualCheckAmount : 0;
                    if (cash == 0 && check == 0)
                    {
                        continue;
                    }

                    deposit.ManualCashAmountDispatched |= cash != 0;
                    deposit.ManualCheckAmountDispatched |= check != 0;
                    Dispatches.Add(new Dispatch
                    {
                        Id = Store.NextId(Dispatches, x => x.Id),
                        DepositId = deposit.Id,
                        TransactionTime = StoreTime(deposit.EntityId),
                        ManualCashAmount = cash,
                        ManualCheckAmount = check,
                        UserName = request.UserName,
                        Comment = request.Comment
                    });
                    dispatched = true;
                }
            }

            return dispatched;
        }
    }

    public class BankingDepositCommandService : IBankingDepositCommandService
    {
        public SmartAndNonSmartSafeResponse GetSmartAndNonSmartRecords(long entityId, DateTime bankingDate)
        {
            lock (Store.Sync)
            {
                var cashiers = CashDepositsOf(entityId, bankingDate).ToList();
                var deposits = DepositsOf(entityId, bankingDate).OrderBy(x => x.TransactionTime).ToList();
                var last = deposits.LastOrDefault();
                var banking = BankingOf(entityId, bankingDate, false);
                var achDetails = AchDetails.Where(x => banking != null && x.BankingId == banking.Id).ToList();
                var smartSafe = Store.Table<SafeSetting>("safeSettings").Any(x => x.EntityId == entityId && x.SmartSafe);
                var response = new SmartAndNonSmartSafeResponse
                {
                    BankingDepositId = last?.Id ?? 0,
                    BankingId = banking?.Id ?? 0,
                    EntityId = entityId,
                    EntityName = Store.Table<StoredEntity>("entities").FirstOrDefault(x => x.Id == entityId)?.Name,
                    TransactionDate = last?.TransactionTime ?? bankingDate.Date,
                    TotalCashierDeposit = cashiers.Sum(x => x.CashDepositAmount + x.CheckDepositAmount),
                    ChangeFundDeposit = ChangeFundDeposit(entityId, bankingDate),
                    TotalDeposit = deposits.Sum(x => x.DepositAmount),
                    BillsAcceptedBySafe = deposits.Sum(x => x.AutoBillAmount),
                    ManualCashDrop = deposits.Sum(x => x.ManualCashAmount),
                    ManualCheckDrop = deposits.Sum(x => x.ManualCheckAmount),
                    ThirdPartyACH = achDetails.Sum(x => x.Amount),
                    BankingCompleted = banking?.Completed ?? false,
                    ShowAutoBillAmount = smartSafe,
                    ShowManualCashAmount = smartSafe,
                    ShowManualCheckAmount = smartSafe,
                    ShowDepositBagNo = !smartSafe,
                    DepositBagNo = last?.BagNumber,
                    DepositManager = last?.UserName ?? string.Empty,
                    TotalNumberOfDeposits = deposits.Count,
                    CashDeposits = cashiers.Select(ToResponse).ToList(),
                    NonSmartSafeDeposits = deposits.Select(x => new DepositInfoResponse
                    {
                        AmountDeposit = x.DepositAmount,
                        BagNo = x.BagNumber,
                        BEDEnvelopeNumber = x.BagNumber,
                        Manager = x.UserName,
                        TransactionDate = x.TransactionTime
                    }).ToList(),
                    AchDetails = achDetails
                };
                response.MoniesToBeDeposited = response.TotalCashierDeposit + response.ChangeFundDeposit;
                response.TotalBillsAndDrops = response.BillsAcceptedBySafe + response.ManualCashDrop + response.ManualCheckDrop;
                return response;
            }
        }

        public bool SaveOrUpdate(SmartAndNonSmartSafeRequest request) => Save(request, false);

        /// <summary>Replaces every deposit bag of the day by the one of the request.</summary>
        public bool Replace(SmartAndNonSmartSafeRequest request) => Save(request, true);

        public long SaveOrUpdateAchDetail(AchDetailRequest request)
        {
            lock (Store.Sync)
            {
                var detail = AchDetails.FirstOrDefault(x => x.Id == request.Id && request.Id != 0);
                if (detail == null)
                {
                    AchDetails.Add(detail = new AchDetailResponse { Id = Store.NextId(AchDetails, x => x.Id) });
                }

                detail.BankingId = request.BankingId;
                detail.Amount = request.Amount;
                detail.VendorDescription = request.VendorDescription;
                return detail.Id;
            }
        }

        public bool DeleteAchDetail(long id, long bankingId)
        {
            lock (Store.Sync)
            {
                return AchDetails.RemoveAll(x => x.Id == id && x.BankingId == bankingId) > 0;
            }
        }

        /// <summary>The day's banking (made where there is none) and what each cashier is expected to deposit.</summary>
        public IEnumerable<CashierBankingResponse> CreateBanking(long entityId, DateTime bankingDate)
        {
            lock (Store.Sync)
            {
                BankingOf(entityId, bankingDate, true);
                return CashDepositsOf(entityId, bankingDate).Select(x => new CashierBankingResponse
                {
                    TransactionCashDepositId = x.Id,
                    BankingType = x.BankingType,
                    ExpectedDeposit = x.ExpectedDepositAmount
                }).ToList();
            }
        }

        private static bool Save(SmartAndNonSmartSafeRequest request, bool replace)
        {
            lock (Store.Sync)
            {
                var banking = BankingOf(request.EntityId, request.TransactionDate, true);
                if (banking.Completed)
                {
                    return false;
                }

                if (replace)
                {
                    Deposits.RemoveAll(x => x.EntityId == request.EntityId && x.BusinessDay == request.TransactionDate.Date);
                }

                var deposit = Deposits.FirstOrDefault(x => x.Id == request.BankingDepositId && x.EntityId == request.EntityId && request.BankingDepositId != 0);
                if (deposit == null)
                {
                    Deposits.Add(deposit = new Deposit { Id = Store.NextId(Deposits, x => x.Id), EntityId = request.EntityId, BusinessDay = request.TransactionDate.Date });
                }

                var drops = request.BillsAcceptedBySafe + request.ManualCashDrop + request.ManualCheckDrop;
                deposit.TransactionTime = StoreTime(request.EntityId);
                deposit.BagNumber = request.DepositBagNo;
                deposit.AutoBillAmount = request.BillsAcceptedBySafe;
                deposit.ManualCashAmount = request.ManualCashDrop;
                deposit.ManualCheckAmount = request.ManualCheckDrop;
                deposit.DepositAmount = drops != 0 ? drops : request.TotalDeposit;
                deposit.UserName = request.User?.UserName;
                return true;
            }
        }
    }

    public class BankingCloseCommandService : IBankingCloseCommandService
    {
        /// <summary>The group amounts of a close not yet authorised from the lines of the cashier deposits closed on the banking date.</summary>
        public void UpdateBankingCloseAmounts(long entityId, long bankingCloseId, DateTime bankingDate) =>
            UpdateAmounts(entityId, bankingCloseId, x => x.CloseDate?.Date == bankingDate.Date);

        /// <summary>The close's group amounts from the lines of the cashier deposits of the business day.</summary>
        public void UpdateBankingCloseAmountsByBusinessDay(long entityId, long bankingCloseId, DateTime bankingDate) =>
            UpdateAmounts(entityId, bankingCloseId, x => x.BusinessDay == bankingDate.Date);

        /// <summary>Keeps what the user entered on a close not yet authorised.</summary>
        public void SaveDraft(BankingCloseRequest request, BasicUserRequest user)
        {
            lock (Store.Sync)
            {
                var close = Find(request);
                if (!close.Authorised)
                {
                    Copy(request, close);
                }
            }
        }

        /// <summary>Authorises the close when it is not yet and every cashier of the day is closed and settled.</summary>
        public bool SaveAndAuthorize(BankingCloseRequest request, BasicUserRequest user)
        {
            lock (Store.Sync)
            {
                var close = Find(request);
                var cashiers = CashDepositsOf(close.EntityId, close.BankingDate).ToList();
                if (close.Authorised || cashiers.Any(x => !x.Closed || x.Authorized != 1))
                {
                    return false;
                }

                Copy(request, close);
                Recalculate(close);
                close.Authorised = true;
                close.AuthorisedByUsername = user.UserName;
                BankingOf(close.EntityId, close.BankingDate, true).Completed = true;
                request.Id = close.Id;
                return true;
            }
        }

        private static void UpdateAmounts(long entityId, long bankingCloseId, Func<CashDeposit, bool> settled)
        {
            lock (Store.Sync)
            {
                var close = Close(entityId, bankingCloseId);
                if (close.Authorised)
                {
                    return;
                }

                CloseLines.RemoveAll(x => x.BankingCloseId == close.Id);
                CloseLines.AddRange(LinesOf(CashDeposits.Where(x => x.EntityId == entityId).Where(settled))
                    .GroupBy(x => x.FinancialGroupId)
                    .Select(x => new CloseLine { BankingCloseId = close.Id, FinancialGroupId = x.Key, Amount = x.Sum(y => y.Amount), Quantity = x.Sum(y => y.Quantity) }));
            }
        }

        private static BankingCloseResponse Find(BankingCloseRequest request)
        {
            var close = request.Id != 0 ? Close(request.EntityId, request.Id) : CloseOf(request.EntityId, request.BankingDate);
            if (close == null)
            {
                Closes.Add(close = new BankingCloseResponse { Id = Store.NextId(Closes, x => x.Id), EntityId = request.EntityId, BankingDate = request.BankingDate.Date });
                Recalculate(close);
            }

            return close;
        }

        private static void Copy(BankingCloseRequest request, BankingCloseResponse close)
        {
            close.Comments = request.Comments;
            close.Vouchers = request.Vouchers;
            close.Cheques = request.Cheques;
            close.Catering = request.Catering;
            close.SpecialDeposits = request.SpecialDeposits;
        }
    }
}
