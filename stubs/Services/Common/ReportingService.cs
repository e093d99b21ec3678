// Stand-in for the Legacy service tier's reporting service: the daily sales notice of an
// authorised banking close is kept in the store (table dailySalesNotifications) with the close's
// figures.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Legacy.Services.Contracts.QueryServices;
using Brinofen.Legacy.Services.Contracts.Requests;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Stubs;

namespace Brinofen.Legacy.Services
{
    public class DailySalesNotification
    {
        public long BankingCloseId { get; set; }
        public long EntityId { get; set; }
        public DateTime BusinessDay { get; set; }
        public double? NetSales { get; set; }
        public long UserId { get; set; }
        public string UserName { get; set; }
    }

    public class ReportingService : IReportingService
    {
        public void GenerateDailySalesAutoNotification(long bankingCloseId, long userId, string userName)
        {
            lock (Store.Sync)
            {
                var close = Store.Table<BankingCloseResponse>("bankingCloses").FirstOrDefault(x => x.Id == bankingCloseId)
                    ?? throw new MissingResourceException("Banking close " + bankingCloseId + " not found.");
                Store.Table<DailySalesNotification>("dailySalesNotifications").Add(new DailySalesNotification
                {
                    BankingCloseId = close.Id,
                    EntityId = close.EntityId,
                    BusinessDay = close.BankingDate,
                    NetSales = close.NetSales,
                    UserId = userId,
                    UserName = userName
                });
            }
        }

        public byte[] GetReport(ReportRequest request)
        {
            throw new NotImplementedException("issue 11");
        }

        public void GetReports(IEnumerable<ReportRequest> requests, long userId)
        {
            throw new NotImplementedException("issue 11");
        }

        public void GetCombinedReports(IEnumerable<ReportRequest> requests, long userId)
        {
            throw new NotImplementedException("issue 11");
        }
    }
}
