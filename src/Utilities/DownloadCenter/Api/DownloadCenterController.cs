/*
 * Manages cached report files for the download center. It lists reports by entity or user within a
 * date range, shifting their times by the user's entity offset, and it can delete a report or
 * stream it by id. Delete and download first check the cached report's entity with
 * ThrowErrorIfEntityIdIsInvalid from RESTController. Download also records the downloading user
 * before writing the file into the HTTP response, named after the title and the user name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Http;
using FileStreamResult = System.Web.Mvc.FileStreamResult;
using AutoMapper;
using Brinofen.Foundation.Services.Contracts.CommandServices;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Web.UI.Areas.Utilities.DownloadCenter.Api.Models;
using Brinofen.Web.UI.Config.WebApi;
using Brinofen.Foundation.Services.Contracts.Responses;

namespace Brinofen.Web.UI.Areas.Utilities.DownloadCenter.Api
{
    [Route("Api/DownloadCenter")]
    public class DownloadCenterController : RESTController
    {
        private readonly IMapper _mapper;
        private readonly IAuthenticationService _authenticationService;
        private readonly IReportingQueryService _reportingQueryService;
        private readonly IReportingCommandService _reportingCommandService;

        public DownloadCenterController(
            IMapper mapper,
            IUserAuthenticationQueryService userAuthenticationQueryService,
            IAuthenticationService authenticationService,
            IReportingQueryService reportingQueryService,
            IReportingCommandService reportingCommandService) 
            : base(userAuthenticationQueryService, "")
        {
            _mapper = mapper;
            _authenticationService = authenticationService;
            _reportingQueryService = reportingQueryService;
            _reportingCommandService = reportingCommandService;
        }

        [Route("Api/DownloadCenter/GetAvailableDownloads")]
        [Permission(Task.Administration_Settings_DownloadCenter_CanView)]
        public IEnumerable<CachedReport> GetAvailableDownloads(
            [FromUri] long? entityId, 
            [FromUri] long? userId, 
            [FromUri] long[] statusIds,
            [FromUri] DateTime startDate,
            [FromUri] DateTime endDate)
        {
            // At least one of entityId or userId must be given; with both null the call fails
            // before any query runs.
            if (!entityId.HasValue && !userId.HasValue)
            {
                throw new ArgumentNullException();
            }

            IEnumerable<CachedReportResponse> results = _reportingQueryService.GetCachedReportByDateRange(entityId, userId, statusIds, startDate, endDate);
            // ToList is needed so ForEach can adjust each item in place before the list is
            // returned.
            List<CachedReport> reports =  _mapper.Map<IEnumerable<CachedReport>>(results).ToList();
            
            BusinessUser businessUser = _authenticationService.User;
            // The offset is applied in hours; e.g. an offset of -5 turns a DateGenerated of 14:00
            // into 09:00. Without an offset the times are returned unchanged.
            if (businessUser.MobileSettings.EntityTimeZoneOffset.HasValue)
            {
                reports.ForEach(x => x.DateGenerated = x.DateGenerated.AddHours(businessUser.MobileSettings.EntityTimeZoneOffset.Value));
            }

            return reports;
        }

        [Route("Api/DownloadCenter/DeleteReportById")]
        [Permission(Task.Administration_Settings_DownloadCenter_CanView)]
        public void DeleteReportById([FromUri] int reportId)
        {
            CachedReportResponse cachedReport = _reportingQueryService.GetCachedReportById(reportId);
            // When no cached report is found the entity check is skipped and DeleteCachedReport is
            // still called with the id.
            if (cachedReport != null)
            {
                ThrowErrorIfEntityIdIsInvalid(cachedReport.EntityId);
            }

            _reportingCommandService.DeleteCachedReport(reportId);
        }

        /// <summary>
        /// Same anonymous-plus-query-string arrangement as DownloadReportController, with the
        /// permission attribute also applied.
        /// </summary>
        [Route("Api/DownloadCenter/GetDownloadById")]
        [AllowAnonymous]
        [QueryStringAuthenticationFilter]
        [Permission(Task.Administration_Settings_DownloadCenter_CanView)]
        public FileStreamResult GetDownloadById([FromUri] int reportId)
        {
            CachedReportResponse cachedReport = _reportingQueryService.GetCachedReportById(reportId);
            // A missing record and a record whose file is gone on disk both yield the same 404.
            if (cachedReport == null || !File.Exists(cachedReport.OutputPath))
            {
                throw new CustomErrorMessageException(HttpStatusCode.NotFound, new ErrorMessage("Report not found."));
            }

            // The entity check runs before the download is recorded, so a rejected request is not
            // counted.
            ThrowErrorIfEntityIdIsInvalid(cachedReport.EntityId);

            long userId = _authenticationService.User.Id;
            // Usage is recorded before streaming, so the download counts even if writing the file
            // later fails.
            _reportingCommandService.UpdateCachedReportLastDownload(cachedReport.Id, userId);

            using (FileStream fileStream = new FileStream(cachedReport.OutputPath, FileMode.Open, FileAccess.Read))
            {
                // The content type comes from the file extension, e.g. a .pdf path gives
                // application/pdf.
                string contentType = MimeMapping.GetMimeMapping(cachedReport.OutputPath);

                FileInfo fileInfo = new FileInfo(cachedReport.OutputPath);
                // FileInfo.Extension includes the dot; e.g. title "Weekly Sales", extension
                // ".xlsx" and user jdoe give "WeeklySales-jdoe.xlsx".
                string fileName = GenerateUserFileName(cachedReport.Title, fileInfo.Extension);

                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.Buffer = true;
                HttpContext.Current.Response.ContentType = contentType;
                HttpContext.Current.Response.AddHeader("content-disposition", string.Format("attachment;filename={0}", fileName));
                fileStream.CopyTo(HttpContext.Current.Response.OutputStream);
                HttpContext.Current.Response.Flush();
                HttpContext.Current.Response.End();

                return new FileStreamResult(fileStream, contentType);
            }
        }

        private string GenerateUserFileName(string filename, string extension)
        {
            string userName = _authenticationService.User.UserName;
            return $"{filename.Trim().Replace(" ", "")}-{userName}{extension}";
        }
    }
}
