// Stand-in for the Administration service tier's data export queries: the exports (with the
// entities each one is run for) and the export log come from the shared store.
using System.Collections.Generic;
using System.Linq;
using Brinofen.Administration.Services.Contracts.Enums;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Stubs;

namespace Brinofen.Administration.Services
{
    public class StoredExportTask : ExportTaskResponse
    {
        public List<long> EntityIds { get; set; } = new List<long>();
    }

    public class DataExportQueryService : IDataExportQueryService, IDataExportLogQueryService
    {
        public static List<ExportLogResponse> Log => Store.Table<ExportLogResponse>("dataExportLog");

        public IEnumerable<ExportTaskResponse> GetAvailableExports()
        {
            return Store.Table<StoredExportTask>("dataExports").Select(x => new ExportTaskResponse { Id = x.Id, Name = x.Name }).ToList();
        }

        public ExportLogResponse FindByUserIdStatus(long userId, ExportTaskStatus status)
        {
            lock (Store.Sync)
            {
                return Log.FirstOrDefault(x => x.UserId == userId && x.Status == status);
            }
        }
    }
}
