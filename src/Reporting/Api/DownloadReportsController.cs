/*
 * Accepts a list of report requests in the body and maps each DownloadReportRequest to the
 * service's ReportRequest through AutoMapper, using the map set up in DownloadReportRequest. It
 * passes them with the current user's id to the reporting service, either as separate reports or
 * as a combined one. Neither action returns content.
 */
using System.Collections.Generic;
using System.Web.Http;
using AutoMapper;
using Brinofen.Legacy.Services.Contracts.QueryServices;
using Brinofen.Legacy.Services.Contracts.Requests;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Reporting.Api.Models;
using Brinofen.Web.UI.Config.WebApi;

namespace Brinofen.Web.UI.Areas.Reporting.Api
{
    [AllowAnonymous]
    [QueryStringAuthenticationFilter]
    [Route("Reporting/Api/DownloadReports")]
    public class DownloadReportsController : ApiController
    {
        private readonly IAuthenticationService _authenticationService;
        private readonly IMapper _mapper;
        private readonly IReportingService _reportingService;

        public DownloadReportsController(IAuthenticationService authenticationService, IMapper mapper, IReportingService reportingService)
        {
            _authenticationService = authenticationService;
            _mapper = mapper;
            _reportingService = reportingService;
        }

        // POST: Reporting/Api/DownloadReports
        public void Post([FromBody] IEnumerable<DownloadReportRequest> requests)
        {
            _reportingService.GetReports(_mapper.Map<IEnumerable<ReportRequest>>(requests), _authenticationService.UserId);
        }

        /// <summary>
        /// This route attribute gives PostCombined its own URL, separate from the class route that
        /// Post answers on.
        /// </summary>
        [Route("Api/DownloadCenter/CombineReports")]
        public void PostCombined([FromBody] IEnumerable<DownloadReportRequest> requests)
        {
            _reportingService.GetCombinedReports(_mapper.Map<IEnumerable<ReportRequest>>(requests), _authenticationService.UserId);
        }
    }
}
