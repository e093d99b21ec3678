// Stand-in for the Legacy service tier's reporting service contract.
using System.Collections.Generic;

namespace Brinofen.Legacy.Services.Contracts.QueryServices
{
    using Brinofen.Legacy.Services.Contracts.Requests;

    public interface IReportingService
    {
        void GenerateDailySalesAutoNotification(long bankingCloseId, long userId, string userName);
        byte[] GetReport(ReportRequest request);
        void GetReports(IEnumerable<ReportRequest> requests, long userId);
        void GetCombinedReports(IEnumerable<ReportRequest> requests, long userId);
    }
}
