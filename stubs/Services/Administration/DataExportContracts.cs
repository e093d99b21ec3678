// Stand-in for the Administration service tier's data export contracts: the members the web
// application calls or maps.
using System;
using System.Collections.Generic;

namespace Brinofen.Administration.Services.Contracts.Enums
{
    public enum ExportTaskStatus
    {
        Running,
        Completed,
        Failed
    }
}

namespace Brinofen.Administration.Services.Contracts.QueryServices
{
    using Brinofen.Administration.Services.Contracts.Enums;
    using Brinofen.Administration.Services.Contracts.Responses;

    public interface IDataExportQueryService
    {
        IEnumerable<ExportTaskResponse> GetAvailableExports();
    }

    public interface IDataExportLogQueryService
    {
        ExportLogResponse FindByUserIdStatus(long userId, ExportTaskStatus status);
    }
}

namespace Brinofen.Administration.Services.Contracts.Responses
{
    using Brinofen.Administration.Services.Contracts.Enums;

    public class ExportTaskResponse
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>One run of an export: who started it, its state and the file it wrote.</summary>
    public class ExportLogResponse
    {
        public long Id { get; set; }
        public long UserId { get; set; }
        public int TaskNameId { get; set; }
        public string TaskName { get; set; }
        public int SendOutputTo { get; set; }
        public ExportTaskStatus Status { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public string FileName { get; set; }
    }
}
