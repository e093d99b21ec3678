/*
 * Serves the AWS forecast request page. It has one GET that builds a day-by-day forecast status
 * list for a restaurant over a date range, and two POSTs: one asks for missing forecasts and one
 * clears external generation dates. GetForecastStatuses merges three sources: legacy generation
 * dates keyed by business day, the latest external forecast headers mapped to
 * ForecastStatusHeader, and summary flags keyed by forecast id. It then fills days that have no
 * header with placeholder rows, sorts by business day and attaches the latest generation dates.
 * The private helpers change the list passed to them in place.
 */
using AutoMapper;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Web.UI.Areas.Administration.RequestAwsForecast.Api.Models;
using Brinofen.Web.UI.Config.WebApi;
using Brinofen.Forecasting.Services.Contracts.QueryServices;
using Brinofen.Forecasting.Services.Contracts.CommandServices;
using Brinofen.Legacy.Services.Contracts.QueryServices;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Swashbuckle.Swagger.Annotations;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System;
using System.Linq;

namespace Brinofen.Web.UI.Areas.Administration.AwsForecastController.Api
{
    /// <summary>
    ///     Request Aws Forecasts Controller
    /// </summary>
    [Permission(Task.Administration_Get_AWS_Forecast_CanAccess)]
    public class RequestAwsForecastController : RESTController
    {
        #region fields

        private readonly IMapper _mapper;
        private readonly IAuthenticationService _authenticationService;
        private readonly IForecastQueryService _forecastQueryService;
        private readonly IForecastCommandService _forecastCommandService;
        private readonly ILegacyForecastingQueryService _legacyForecastingQueryService;
        #endregion fields

        #region constuctor

        public RequestAwsForecastController(IMapper mapper,
            IAuthenticationService authenticationService,
            IForecastQueryService forecastQueryService,
            IForecastCommandService forecastCommandService,
            IUserAuthenticationQueryService userAuthenticationQueryService,
            ILegacyForecastingQueryService legacyForecastingQueryService)
            : base(userAuthenticationQueryService, "")
        {
            _mapper = mapper;
            _authenticationService = authenticationService;
            _forecastQueryService = forecastQueryService;
            _legacyForecastingQueryService = legacyForecastingQueryService;
            _forecastCommandService = forecastCommandService;
        }
        #endregion constructor 

        /// <summary>
        ///     This API gets the restaurant forecast status 
        /// </summary>
        /// <param name="entityId">restaurant id</param>
        /// <param name="startDate">start date</param>
        /// <param name="endDate">end date</param>
        /// <returns></returns>
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<ForecastStatusHeader>))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "User does not have access to specified store.")]
        public IEnumerable<ForecastStatusHeader> GetForecastStatuses([FromUri] long entityId, [FromUri] DateTime startDate, [FromUri] DateTime endDate)
        {
            // Runs before any service call, so a rejected entity id stops the request before the
            // three lookups.
            ThrowErrorIfEntityIdIsInvalid(entityId);
            // Used later only through ContainsKey and its indexer on BusinessDay, so it acts as a
            // lookup from business day to latest generation date.
            var forecastGenerationDates = _legacyForecastingQueryService.GetForecastStatuses(entityId, startDate, endDate);
            var forecastStatuses = _forecastQueryService.GetLatestExternalByEntityIdByBusinessDayRange(entityId, startDate, endDate);
            var mappedForecastStatuses = _mapper.Map<IList<ForecastStatusHeader>>(forecastStatuses);

            // The result is indexed by forecast Id below, so when it is returned it should hold an
            // entry for every header mapped above.
            var forecastSummaryStatuses = _forecastQueryService.GetForecastSummaryStatuses(entityId, startDate, endDate);

            if (forecastSummaryStatuses != null)
            {
                //If service returns anything, set the value, otherwise isSummary will have a default value of false.
                foreach (var forecast in mappedForecastStatuses)
                {
                    // Set before placeholders exist, so the rows added by PopulateMissingDates
                    // always keep IsSummary false.
                    forecast.IsSummary = forecastSummaryStatuses[forecast.Id];
                }
            }

            // Placeholders are appended to the end of the list, which is why the sort follows.
            PopulateMissingDates(startDate, endDate, mappedForecastStatuses);

            // Restores day order after placeholders were appended. For example, real rows for day
            // 1 and day 3 plus a placeholder for day 2 come out as 1, 2, 3.
            mappedForecastStatuses = mappedForecastStatuses
                .OrderBy(x => x.BusinessDay)
                .ToList();

            foreach (var status in mappedForecastStatuses)
            {
                // The lookup uses exact DateTime equality, so placeholder rows get a date too when
                // the legacy service has one for that day. Days with no entry get null.
                status.LatestGenerationDate = forecastGenerationDates.ContainsKey(status.BusinessDay) 
                    ? forecastGenerationDates[status.BusinessDay] : (DateTime?)null;
            }

            return mappedForecastStatuses;
        }

        /// <summary>
        ///     Request Missing forecasts for specified date range
        /// </summary>
        /// <param name="entityId"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        [SwaggerResponse(HttpStatusCode.Forbidden, "User does not have access to specified store.")]
        public void PostRequestMissingAwsForecasts([FromUri] long entityId, [FromUri] DateTime startDate, [FromUri] DateTime endDate)
        {
            ThrowErrorIfEntityIdIsInvalid(entityId);
            // Uses the same entity check as the GET. The request itself is handled entirely by the
            // legacy forecasting service.
            _legacyForecastingQueryService.RequestMissingAwsForecasts(entityId, startDate, endDate);
        }

        /// <summary>
        ///     Clear External Generation date for the supplied Forecast Ids
        /// </summary>
        /// <param name="forecastIds"></param>
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.")]
        public void PostClearExternalgenerationDates([FromUri] IEnumerable<long> forecastIds)
        {
            // The ids are bound from the query string and passed straight to the command service
            // with no check.
            _forecastCommandService.ClearExternalGenerationDates(forecastIds);
        }

        /// <summary>
        /// Builds every calendar day from startDate to endDate inclusive. For example, start day 1
        /// and end day 3 give TotalDays 2, then Range(0, 3), then days 1, 2, 3. The int cast drops
        /// fractional days. If endDate is at least two whole days before startDate, the count turns
        /// negative and Enumerable.Range throws ArgumentOutOfRangeException.
        /// </summary>
        private void PopulateMissingDates(DateTime startDate, DateTime endDate, IList<ForecastStatusHeader> mappedForecastStatuses)
        {
            var start = 0;
            TimeSpan differenceBetweenDates = endDate - startDate;
            var dateRange = Enumerable.Range(start, (int)differenceBetweenDates.TotalDays + 1)
                .Select(x => startDate.AddDays(x))
                .ToList();

            // Counts only the placeholders, so their Ids run 0, 1, 2 and so on in date order.
            var index = 0;
            foreach (var date in dateRange)
            {
                // A day counts as covered only when some row's BusinessDay equals it exactly,
                // including the time part.
                if (!mappedForecastStatuses.Where(x => x.BusinessDay == date).Any())
                {
                    AddEmptyForecastManually(mappedForecastStatuses, index, date);
                    index = index + 1;
                }
            }
        }       

        /// <summary>
        /// Only Id, BusinessDay and ManuallyAdded are set. All other fields keep their defaults
        /// (zero, false or null), and the row is appended to the end of the list.
        /// </summary>
        private void AddEmptyForecastManually(IList<ForecastStatusHeader> mappedForecastStatuses, int index, DateTime date)
        {
            var emptyForecast = new ForecastStatusHeader
            {
                Id = index,
                BusinessDay = date,
                ManuallyAdded = true
            };

            mappedForecastStatuses.Add(emptyForecast);
        }
    }
}
