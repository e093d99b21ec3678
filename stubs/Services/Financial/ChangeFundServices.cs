// Stand-in for the Financial service tier's change fund: the stored counts of a day (opening,
// changeover, closing) with their expected balance from the last closing count and the day's
// float movements, saving and authorising a count, and the movements themselves.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Financial.Services.Contracts.CommandServices;
using Brinofen.Financial.Services.Contracts.Enums;
using Brinofen.Financial.Services.Contracts.QueryServices;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Stubs;
using static Brinofen.Financial.Services.CashManagementData;

namespace Brinofen.Financial.Services
{
    public class BankingFloatCountQueryService : IBankingFloatCountQueryService
    {
        public BankingFloatCountResponse GetByEntityAndDateAndType(long entityId, DateTime floatDate, Enum type)
        {
            var typeId = Convert.ToInt32(type);
            lock (Store.Sync)
            {
                var stored = FloatCounts.FirstOrDefault(x => x.EntityId == entityId && x.FloatDate == floatDate.Date && x.BankingTypeId == typeId);
                return new BankingFloatCountResponse
                {
                    FloatCountId = stored?.FloatCountId ?? 0,
                    EntityId = entityId,
                    FloatDate = floatDate.Date,
                    BankingTypeId = typeId,
                    Authorised = stored?.Authorised ?? false,
                    AuthorisedBy1 = stored?.AuthorisedBy1,
                    Locked = stored?.Authorised ?? false,
                    Comments = stored?.Comments,
                    UserId = stored?.UserId ?? 0,
                    PreviousTradingDayClosingAuthorized = FloatCounts.Any(x => x.EntityId == entityId && x.FloatDate == floatDate.Date.AddDays(-1)
                        && x.BankingTypeId == (int)ChangeFundType.Closing && x.Authorised),
                    TransactionCashCount = stored == null ? NewCount(entityId, floatDate) : CashCounts.First(x => x.Id == stored.CashCountId)
                };
            }
        }
    }

    public class TransactionCashCountCommandService : ITransactionCashCountCommandService
    {
        /// <summary>Records the change received into (or deposited from) the fund as a float movement of the event's type.</summary>
        public void SaveOrUpdateChangeFundReceivedDeposits(ChangeFundRequest request)
        {
            var count = request.TransactionCashCount;
            lock (Store.Sync)
            {
                FloatMovements.Add(new FloatMovement
                {
                    Id = Store.NextId(FloatMovements, x => x.Id),
                    EntityId = count.EntityId,
                    FloatMovementType = (int)request.ChangeFundType,
                    StoreTimestamp = StoreTime(count.EntityId),
                    FloatDate = count.BusinessDay.Date,
                    Amount = count.Received - count.Deposited,
                    WitnessName = count.ClerkName,
                    ManagerId = request.Manager?.Id
                });
            }
        }

        /// <summary>Saves the count with its expected balance and variance, authorised by the manager.</summary>
        public string SaveOrUpdateChangeFundOpeningChangeoverClosing(ChangeFundRequest request)
        {
            var entered = request.TransactionCashCount;
            lock (Store.Sync)
            {
                var count = NewCount(entered.EntityId, entered.BusinessDay);
                count.Id = Store.NextId(CashCounts, x => x.Id);
                count.Registers = entered.Registers;
                count.OtherChangeFund = entered.OtherChangeFund;
                count.TotalCount = entered.TotalCount;
                count.Variance = entered.TotalCount - count.ExpectedBalance;
                count.UserId = entered.UserId;
                count.ClerkName = entered.ClerkName;
                CashCounts.Add(count);

                var floatCount = FloatCounts.FirstOrDefault(x => x.EntityId == entered.EntityId && x.FloatDate == entered.BusinessDay.Date
                    && x.BankingTypeId == (int)request.ChangeFundType);
                if (floatCount == null)
                {
                    FloatCounts.Add(floatCount = new FloatCount
                    {
                        FloatCountId = Store.NextId(FloatCounts, x => x.FloatCountId),
                        EntityId = entered.EntityId,
                        FloatDate = entered.BusinessDay.Date,
                        BankingTypeId = (int)request.ChangeFundType
                    });
                }

                floatCount.Authorised = true;
                floatCount.AuthorisedBy1 = request.Manager?.UserName;
                floatCount.Comments = request.Comments;
                floatCount.UserId = entered.UserId;
                floatCount.CashCountId = count.Id;
                return "AuthorizedSuccessfully";
            }
        }
    }

    public class FloatMovementQueryService : IFloatMovementQueryService
    {
        /// <summary>The day's movements of the type (by its number), oldest first, with their running total.</summary>
        public IEnumerable<FloatMovementResponse> GetFloatMovementByEntityDateType(long entityId, DateTime calendarDate, Enum floatMovementType)
        {
            var typeId = Convert.ToInt32(floatMovementType);
            lock (Store.Sync)
            {
                var total = 0M;
                return MovementsOf(entityId, calendarDate).Where(x => x.FloatMovementType == typeId).OrderBy(x => x.StoreTimestamp)
                    .Select(x => ToResponse(x, total += x.Amount)).ToList();
            }
        }

        public static FloatMovementResponse ToResponse(FloatMovement x, decimal runningTotal) => new FloatMovementResponse
        {
            Id = x.Id,
            EntityId = x.EntityId,
            FloatMovementType = (ChangeFundType)x.FloatMovementType,
            StoreTimestamp = x.StoreTimestamp,
            FloatDate = x.FloatDate,
            FloatMovementDate = x.FloatDate,
            Amount = x.Amount,
            RunningTotal = runningTotal,
            ReferenceId = x.ReferenceId,
            WitnessName = x.WitnessName,
            Manager = User(x.ManagerId),
            DeletedByUser = User(x.DeletedByUserId)
        };
    }

    public class FloatMovementCommandService : IFloatMovementCommandService
    {
        public FloatMovementResponse MarkAsDeleted(FloatMovementRequest request)
        {
            lock (Store.Sync)
            {
                var movement = FloatMovements.FirstOrDefault(x => x.Id == request.Id && x.EntityId == request.EntityId && !x.Deleted)
                    ?? throw new MissingResourceException("Float movement " + request.Id + " of entity " + request.EntityId + " not found.");
                movement.Deleted = true;
                movement.DeletedByUserId = request.Manager?.Id;
                movement.DeletedTimestamp = request.StoreTimestamp;
                return FloatMovementQueryService.ToResponse(movement, movement.Amount);
            }
        }
    }
}
