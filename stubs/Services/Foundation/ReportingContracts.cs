// Stand-in for the Foundation service tier's reporting contracts (report portal, sales summary,
// download center and drop-down lists): the members the web application calls or maps.
using System;
using System.Collections.Generic;

namespace Brinofen.Foundation.Services.Contracts.QueryServices
{
    using Brinofen.Foundation.Services.Contracts.Responses;

    public interface IReportingQueryService
    {
        IEnumerable<ReportDefinitionResponse> GetReports(long userId);

        IEnumerable<ReportCustomResponse> GetCustomReport();

        IEnumerable<ReportGroupResponse> GetReportGroups();

        IEnumerable<ReportDefinitionResponse> GetEomReports(long userId);

        IEnumerable<ReportMenuResponse> GetReportMenuItems();

        IEnumerable<ClerkResponse> GetEntityCashiersWithDateRange(long entityId, DateTime startDate, DateTime endDate);

        IEnumerable<StockCountResponse> GetEntityStockCountsWithDateRange(long entityId, string status, long countTypeId, DateTime startDate, DateTime endDate);

        IEnumerable<SalesSummaryResponse> GetSalesSummaryData(long entityId, DateTime startDate, DateTime endDate);

        IEnumerable<CachedReportResponse> GetCachedReportByDateRange(long? entityId, long? userId, long[] statusIds, DateTime startDate, DateTime endDate);

        CachedReportResponse GetCachedReportById(int reportId);
    }

    public interface IDropDownListQueryService
    {
        IEnumerable<DropDownListItemResponse> GetByListId(int listId);
    }
}

namespace Brinofen.Foundation.Services.Contracts.CommandServices
{
    public interface IReportingCommandService
    {
        void DeleteCachedReport(int reportId);

        void UpdateCachedReportLastDownload(int reportId, long userId);
    }
}

namespace Brinofen.Foundation.Services.Contracts.Requests
{
    public class CachedReportRequest
    {
        public int Id { get; set; }
        public string Report { get; set; }
        public string Title { get; set; }
        public DateTime DateGenerated { get; set; }
        public long UserId { get; set; }
        public long StatusId { get; set; }
        public long TypeId { get; set; }
        public string OutputPath { get; set; }
    }
}

namespace Brinofen.Foundation.Services.Contracts.Responses
{
    public class ReportParameterDefinition
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public string Type { get; set; }
    }

    public class ReportDefinitionResponse
    {
        public long ReportID { get; set; }
        public string ReportFileName { get; set; }
        public string Title { get; set; }
        public string DefaultReportFormat { get; set; }
        public string Notes { get; set; }
        public bool IsActive { get; set; }
        public bool IsQueuedReport { get; set; }
        public bool IsEndOfMonth { get; set; }
        public int ReportGroupId { get; set; }
        public int? DayRangeLimit { get; set; }
        public string DayRangeLimitMessage { get; set; }
        /// <summary>The task a user needs to see the report; none means every user.</summary>
        public string Task { get; set; }
        public IEnumerable<ReportParameterDefinition> Parameters { get; set; }
        public IEnumerable<ReportCustomResponse> Customizations { get; set; }
    }

    public class ReportCustomResponse
    {
        public string ReportName { get; set; }
        public string CustomReportName { get; set; }
        public string ReportVersion { get; set; }
        public int? ZoneID { get; set; }
    }

    public class ReportGroupResponse
    {
        public long ReportGroupId { get; set; }
        public string Name { get; set; }
        public string SortOrder { get; set; }
    }

    public class ReportMenuResponse
    {
        public long ReportMenuId { get; set; }
        public long ReportId { get; set; }
        public string TranslationKey { get; set; }
        public int SortOrder { get; set; }
    }

    public class ClerkResponse
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public long OperatorId { get; set; }
    }

    public class StockCountResponse
    {
        public long Id { get; set; }
        public long EntityId { get; set; }
        public long CountTypeId { get; set; }
        public string Status { get; set; }
        public DateTime CountDate { get; set; }
        public string Description { get; set; }
    }

    public class SalesSummaryResponse
    {
        public DateTime Date { get; set; }
        public double GrossSales { get; set; }
        public double NetSales { get; set; }
    }

    public enum CachedReportStatus
    {
        Pending = 1,
        Queued = 2,
        Processing = 3,
        Ready = 4,
        Downloaded = 5
    }

    public enum CachedReportType
    {
        Report = 1,
        Export = 2
    }

    public class CachedReportResponse
    {
        public int Id { get; set; }
        public string Report { get; set; }
        public string Title { get; set; }
        /// <summary>In UTC.</summary>
        public DateTime DateGenerated { get; set; }
        public long UserId { get; set; }
        public long EntityId { get; set; }
        public long StatusId { get; set; }
        public long TypeId { get; set; }
        public string OutputPath { get; set; }
        public string FileName { get; set; }
        public string UserName { get; set; }
        public DateTime? LastDownloadDate { get; set; }
        public string LastUserName { get; set; }
        public int UseCount { get; set; }
    }
}
