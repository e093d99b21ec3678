// Stand-in for the Administration service tier's CloudLink link: instances and the stores'
// transactions come from the shared store; a resend queues the transactions in the store's
// "transactionResends" table.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Stubs;

namespace Brinofen.Administration.Services
{
    public class TransactionResend
    {
        public string StoreNumber { get; set; }
        public long? TransactionIdInform { get; set; }
        public long UserId { get; set; }
        public long EntityId { get; set; }
        public DateTime QueuedAt { get; set; }
    }

    public class CloudLinkQueryService : ICloudLinkQueryService
    {
        private static List<ReplayTransactionResponse> Transactions => Store.Table<ReplayTransactionResponse>("replayTransactions");

        public IEnumerable<CloudLinkInstanceResponse> GetAllInstances()
        {
            return Store.Table<CloudLinkInstanceResponse>("cloudLinkInstances").ToList();
        }

        public IEnumerable<ReplayTransactionResponse> GetTransactions(string storeNumber, string selectedDate, long userId, long entityId)
        {
            var date = DateTime.Parse(selectedDate, CultureInfo.InvariantCulture).Date;
            lock (Store.Sync)
            {
                return Transactions.Where(x => x.StoreNumber == storeNumber && x.Date.Date == date).ToList();
            }
        }

        /// <summary>Queues the day's transactions that CloudLink lacks or holds with another total.</summary>
        public bool ResendTransactionsByDate(string storeNumber, string selectedDate, long userId, long entityId)
        {
            return Queue(GetTransactions(storeNumber, selectedDate, userId, entityId)
                .Where(x => x.TransactionIdQUAREBEX == null || x.TotalAmountQUAREBEX != x.TotalAmountInform), userId, entityId);
        }

        public bool ResendTransactionByTransactionId(string storeNumber, long posTransactionId, long userId, long entityId)
        {
            lock (Store.Sync)
            {
                return Queue(Transactions.Where(x => x.StoreNumber == storeNumber && x.TransactionIdInform == posTransactionId).ToList(), userId, entityId);
            }
        }

        private static bool Queue(IEnumerable<ReplayTransactionResponse> transactions, long userId, long entityId)
        {
            lock (Store.Sync)
            {
                var resends = transactions.Select(x => new TransactionResend
                {
                    StoreNumber = x.StoreNumber,
                    TransactionIdInform = x.TransactionIdInform,
                    UserId = userId,
                    EntityId = entityId,
                    QueuedAt = DateTime.Now
                }).ToList();
                Store.Table<TransactionResend>("transactionResends").AddRange(resends);
                return resends.Any();
            }
        }
    }
}
