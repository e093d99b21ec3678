// Stand-in for the legacy service tier's reporting service contract (the report server's front):
// every member the web application calls.
using System.Collections.Generic;
using Brinofen.Legacy.Services.Contracts.Requests;

namespace Brinofen.Legacy.Services.Contracts.QueryServices
{
    public interface IReportingService
    {
        /// <summary>The report rendered in the request's output format.</summary>
        byte[] GetReport(ReportRequest request);

        /// <summary>Renders each request into a file kept as a cached report of the user.</summary>
        void GetReports(IEnumerable<ReportRequest> requests, long userId);

        /// <summary>Renders all requests into one file kept as one cached report of the user.</summary>
        void GetCombinedReports(IEnumerable<ReportRequest> requests, long userId);

        void GenerateDailySalesAutoNotification(long bankingCloseId, long userId, string userName);
    }
}
