// Stand-in for the legacy service tier's contracts: the members the web application calls or maps.
using System;
using System.Collections.Generic;

namespace Brinofen.Legacy.Services.Contracts.QueryServices
{
    using Brinofen.Legacy.Services.Contracts.Requests;

    public interface IDataExportService
    {
        /// <summary>Logs the export as running and runs it in the background.</summary>
        System.Threading.Tasks.Task ExecuteExportAsync(ExecuteExportRequest request);
    }

    public interface ILegacyForecastingQueryService
    {
        /// <summary>The latest generation date of each business day of the range that has one.</summary>
        Dictionary<DateTime, DateTime> GetForecastStatuses(long entityId, DateTime startDate, DateTime endDate);

        void RequestMissingAwsForecasts(long entityId, DateTime startDate, DateTime endDate);
    }
}

namespace Brinofen.Legacy.Services.Contracts.Requests
{
    public class ExecuteExportRequest
    {
        public long ExecutingUserId { get; set; }
        public int TaskNameId { get; set; }
        public string TaskName { get; set; }
        public DateTime ExportStartDate { get; set; }
        public DateTime ExportEndDate { get; set; }
        public int SendOutputTo { get; set; }
        public List<long> EntityIds { get; set; }
    }
}
