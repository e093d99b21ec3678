/*
 * Serves the data-export screen: one action lists the exports a user may pick, sorted by name, and
 * the other starts an export for the signed-in user. Starting is limited per user. The export log
 * is queried for a task of this user in Running status, and if one exists the request is refused
 * with Busy before anything is mapped or started. Otherwise the posted model is mapped to a
 * service request and stamped with the caller's id. It may also be given the entity list
 * registered for the task name, and it is then handed to the export service, with Started sent
 * back to the caller.
 */
using AutoMapper;
using Brinofen.Administration.Services.Contracts.Enums;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Legacy.Services.Contracts.QueryServices;
using Brinofen.Legacy.Services.Contracts.Requests;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Administration.DataExport.Api.Models;
using Brinofen.Web.UI.Config.WebApi;
using Swashbuckle.Swagger.Annotations;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;

namespace Brinofen.Web.UI.Areas.Administration.DataExport.Api
{
    [Route("Administration/DataExport/Api/DataExport")]
    public class DataExportController : RESTController
    {
        #region Fields

        private readonly IMapper _mapper;
        private readonly IAuthenticationService _authenticationService;
        private readonly IDataExportQueryService _dataExportQueryService;
        private readonly IDataExportLogQueryService _dataExportLogQueryService;
        private readonly IDataExportService _dataExportService;
        private readonly IEntityQueryService _entityQueryService;

        #endregion

        #region Constructor

        public DataExportController(
            IMapper mapper
            , IAuthenticationService authenticationService
            , IDataExportQueryService dataExportQueryService
            , IDataExportLogQueryService dataExportLogQueryService
            , IUserAuthenticationQueryService userAuthenticationQueryService
            , IDataExportService dataExportService
            , IEntityQueryService entityQueryService
        ) : base(userAuthenticationQueryService, "")
        {
            _mapper = mapper;
            _authenticationService = authenticationService;
            _dataExportQueryService = dataExportQueryService;
            _dataExportLogQueryService = dataExportLogQueryService;
            _dataExportService = dataExportService;
            _entityQueryService = entityQueryService;
        }

        #endregion

        /// <summary>
        /// Gets all available exports.
        /// </summary>
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<ExportTask>))]
        public IEnumerable<ExportTask> GetAvailableExports()
        {
            var exports = _dataExportQueryService.GetAvailableExports();
            // Results are materialized first and then ordered by Name; OrderBy is deferred, so the
            // sort runs when the returned sequence is enumerated.
            return _mapper.Map<IEnumerable<ExportTask>>(exports).ToList().OrderBy(x => x.Name);
        }

        public ExecuteDataExportResult PostExecuteExportTask([FromBody] ExecuteDataExport executeRequest)
        {
            var userId = _authenticationService.UserId;
            if (GetRunningTask(userId) != null)
            {
                return new ExecuteDataExportResult {Status = ExecuteDataExportStatus.Busy};
            }

            var request = _mapper.Map<ExecuteExportRequest>(executeRequest);
            // Set after mapping so the id always comes from the authenticated session, replacing
            // any ExecutingUserId the client posted.
            request.ExecutingUserId = userId;

            // With the store selector disabled, entities come from the task name instead of the
            // client, and the posted EntityIds are replaced; otherwise the mapped EntityIds are
            // kept as sent.
            if (executeRequest.DisableStoreSelector)
            {
                var entityIds = _entityQueryService.GetEntityIdsByTaskName(executeRequest.TaskName);

                if (entityIds == null)
                {
                    ThrowExceptionIfParameterIsNullOrZeroOrEmpty(entityIds, "Entity List for Data Export");
                }

            request.EntityIds = entityIds.ToList();
            }

            _dataExportService.ExecuteExportAsync(request);
            // Started is returned as soon as ExecuteExportAsync returns; its result is neither
            // awaited nor inspected here.
            return new ExecuteDataExportResult { Status = ExecuteDataExportStatus.Started };
        }

        /// <summary>
        /// A non-null log entry in Running status for the user is what makes PostExecuteExportTask
        /// answer Busy.
        /// </summary>
        private ExportLogResponse GetRunningTask(long userId)
        {
            return _dataExportLogQueryService.FindByUserIdStatus(userId, ExportTaskStatus.Running);
        }
    }
}
