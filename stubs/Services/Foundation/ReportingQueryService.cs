// Stand-in for the Foundation service tier's reporting queries and commands: report definitions,
// groups, menu items, cashiers, stock counts, daily sales and the cached reports of the download
// center, all read from the shared store; drop-down lists too.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brinofen.Foundation.Services.Contracts.CommandServices;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Foundation.Services.Contracts.Responses;
using Brinofen.Inventory.Services;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Stubs;

namespace Brinofen.Foundation.Services
{
    public class StoredClerkShift
    {
        public long ClerkId { get; set; }
        public long EntityId { get; set; }
        public string Name { get; set; }
        public long OperatorId { get; set; }
        public DateTime BusinessDate { get; set; }
    }

    public class StoredDropDownListItem
    {
        public int ListId { get; set; }
        public long Id { get; set; }
        public string Text { get; set; }
    }

    public class ReportingQueryService : IReportingQueryService
    {
        public static List<CachedReportResponse> CachedReports => Store.Table<CachedReportResponse>("cachedReports");

        public IEnumerable<ReportDefinitionResponse> GetReports(long userId)
        {
            var tasks = Store.Table<StoredUser>("users").FirstOrDefault(x => x.Id == userId)?.Tasks ?? new List<string>();
            return Copies(Store.Table<ReportDefinitionResponse>("reports").Where(x => string.IsNullOrEmpty(x.Task) || tasks.Contains(x.Task)));
        }

        public IEnumerable<ReportCustomResponse> GetCustomReport()
        {
            return Copies(Store.Table<ReportCustomResponse>("reportCustomizations"));
        }

        public IEnumerable<ReportGroupResponse> GetReportGroups()
        {
            return Copies(Store.Table<ReportGroupResponse>("reportGroups"));
        }

        public IEnumerable<ReportDefinitionResponse> GetEomReports(long userId)
        {
            return GetReports(userId).Where(x => x.IsEndOfMonth).ToList();
        }

        public IEnumerable<ReportMenuResponse> GetReportMenuItems()
        {
            return Copies(Store.Table<ReportMenuResponse>("reportMenuItems"));
        }

        public IEnumerable<ClerkResponse> GetEntityCashiersWithDateRange(long entityId, DateTime startDate, DateTime endDate)
        {
            return Store.Table<StoredClerkShift>("clerkShifts")
                .Where(x => x.EntityId == entityId && x.BusinessDate.Date >= startDate.Date && x.BusinessDate.Date <= endDate.Date)
                .GroupBy(x => x.ClerkId)
                .Select(x => new ClerkResponse { Id = x.Key, Name = x.First().Name, OperatorId = x.First().OperatorId })
                .OrderBy(x => x.Name)
                .ToList();
        }

        public IEnumerable<StockCountResponse> GetEntityStockCountsWithDateRange(long entityId, string status, long countTypeId, DateTime startDate, DateTime endDate)
        {
            // No status, or count type 0, stands for all of them; a count is Open until it is applied.
            return StoredStockCount.All
                .Select(x => new StockCountResponse
                {
                    Id = x.Id,
                    EntityId = x.EntityId,
                    CountTypeId = x.StockCountTypeId,
                    Status = x.Status == 0 ? "Open" : "Finalized",
                    CountDate = x.ApplyDate,
                    Description = x.StockCountTypeName
                })
                .Where(x => x.EntityId == entityId
                    && (string.IsNullOrEmpty(status) || string.Equals(x.Status, status, StringComparison.OrdinalIgnoreCase))
                    && (countTypeId <= 0 || x.CountTypeId == countTypeId)
                    && x.CountDate.Date >= startDate.Date && x.CountDate.Date <= endDate.Date)
                .OrderBy(x => x.CountDate)
                .ToList();
        }

        /// <summary>Each day of the range with the gross and net sales of the entity's sold items.</summary>
        public IEnumerable<SalesSummaryResponse> GetSalesSummaryData(long entityId, DateTime startDate, DateTime endDate)
        {
            var sales = TransactionSalesItemQueryService.SalesItems.Where(x => x.EntityId == entityId).ToList();
            return Enumerable.Range(0, Math.Max(0, (endDate.Date - startDate.Date).Days + 1))
                .Select(i => startDate.Date.AddDays(i))
                .Select(day => new SalesSummaryResponse
                {
                    Date = day,
                    GrossSales = sales.Where(x => x.BusinessDate.Date == day).Sum(x => x.GrossSales),
                    NetSales = sales.Where(x => x.BusinessDate.Date == day).Sum(x => x.NetSales)
                })
                .ToList();
        }

        public IEnumerable<CachedReportResponse> GetCachedReportByDateRange(long? entityId, long? userId, long[] statusIds, DateTime startDate, DateTime endDate)
        {
            lock (Store.Sync)
            {
                return Copies(CachedReports
                    .Where(x => (!entityId.HasValue || x.EntityId == entityId) && (!userId.HasValue || x.UserId == userId)
                        && (statusIds == null || statusIds.Length == 0 || statusIds.Contains(x.StatusId))
                        && x.DateGenerated.Date >= startDate.Date && x.DateGenerated.Date <= endDate.Date)
                    .OrderByDescending(x => x.DateGenerated));
            }
        }

        public CachedReportResponse GetCachedReportById(int reportId)
        {
            lock (Store.Sync)
            {
                return Copies(CachedReports.Where(x => x.Id == reportId)).FirstOrDefault();
            }
        }

        /// <summary>Copies of stored rows, so that callers may change what they get.</summary>
        private static List<T> Copies<T>(IEnumerable<T> rows)
        {
            return rows.Select(Store.Copy).ToList();
        }
    }

    public class ReportingCommandService : IReportingCommandService
    {
        public void DeleteCachedReport(int reportId)
        {
            lock (Store.Sync)
            {
                var report = ReportingQueryService.CachedReports.FirstOrDefault(x => x.Id == reportId)
                    ?? throw new MissingResourceException("Cached report not found.");
                ReportingQueryService.CachedReports.Remove(report);
                File.Delete(report.OutputPath);
            }
        }

        public void UpdateCachedReportLastDownload(int reportId, long userId)
        {
            lock (Store.Sync)
            {
                var report = ReportingQueryService.CachedReports.FirstOrDefault(x => x.Id == reportId)
                    ?? throw new MissingResourceException("Cached report not found.");
                report.LastDownloadDate = DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Unspecified);
                report.LastUserName = Store.Table<StoredUser>("users").FirstOrDefault(x => x.Id == userId)?.UserName;
                report.UseCount++;
                report.StatusId = (long)CachedReportStatus.Downloaded;
            }
        }
    }

    public class DropDownListQueryService : IDropDownListQueryService
    {
        public IEnumerable<DropDownListItemResponse> GetByListId(int listId)
        {
            return Store.Table<StoredDropDownListItem>("dropDownListItems")
                .Where(x => x.ListId == listId)
                .Select(x => new DropDownListItemResponse { Id = x.Id, Text = x.Text })
                .ToList();
        }
    }
}
