// Stand-in for the legacy service tier's export engine: an export is logged as running, then in the
// background (taking the stored "dataExportSeconds") writes one line a store and business day to a
// file in the "dataExportFolder" setting's folder and logs itself completed.
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Brinofen.Administration.Services;
using Brinofen.Administration.Services.Contracts.Enums;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Foundation.Services;
using Brinofen.Legacy.Services.Contracts.QueryServices;
using Brinofen.Legacy.Services.Contracts.Requests;
using Brinofen.Stubs;

namespace Brinofen.Legacy.Services
{
    public class DataExportService : IDataExportService
    {
        public Task ExecuteExportAsync(ExecuteExportRequest request)
        {
            ExportLogResponse log;
            lock (Store.Sync)
            {
                log = new ExportLogResponse
                {
                    Id = Store.NextId(DataExportQueryService.Log, x => x.Id),
                    UserId = request.ExecutingUserId,
                    TaskNameId = request.TaskNameId,
                    TaskName = request.TaskName,
                    SendOutputTo = request.SendOutputTo,
                    Status = ExportTaskStatus.Running,
                    StartTime = DateTime.Now
                };
                DataExportQueryService.Log.Add(log);
            }

            return Task.Run(() =>
            {
                try
                {
                    Task.Delay(TimeSpan.FromSeconds(Store.Setting<double>("dataExportSeconds"))).Wait();
                    var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Store.Setting<string>("dataExportFolder"));
                    var file = Path.Combine(folder, string.Format("{0}_{1}_{2}.csv", request.TaskNameId, log.Id, log.StartTime.ToString("yyyyMMddHHmmss")));
                    var stores = Store.Table<StoredEntity>("entities").Where(x => request.EntityIds?.Contains(x.Id) == true).ToList();
                    var days = Enumerable.Range(0, Math.Max(0, (int)(request.ExportEndDate.Date - request.ExportStartDate.Date).TotalDays + 1))
                        .Select(x => request.ExportStartDate.Date.AddDays(x));
                    Directory.CreateDirectory(folder);
                    File.WriteAllLines(file, new[] { "Export,StoreNumber,StoreName,BusinessDay" }.Concat(
                        stores.SelectMany(s => days.Select(d => string.Join(",", request.TaskName, s.Number, s.Name, d.ToString("yyyy-MM-dd"))))));
                    Finish(log, ExportTaskStatus.Completed, file);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Export {0} failed: {1}", log.Id, e);
                    Finish(log, ExportTaskStatus.Failed, null);
                }
            });
        }

        private static void Finish(ExportLogResponse log, ExportTaskStatus status, string file)
        {
            lock (Store.Sync)
            {
                log.Status = status;
                log.FileName = file;
                log.EndTime = DateTime.Now;
            }
        }
    }
}
