/*
 * Exposes two read-only Web API endpoints for the forecast dashboard, both gated by the
 * class-level Forecasting_Dashboard_CanAccess permission. Each action passes its query-string
 * values to the forecast query service and returns the result converted by AutoMapper into an API
 * model. The two calls are independent: a client typically lists the stores whose imports failed
 * for a zone and day, then asks for one store's audit details. The controller keeps no state
 * between requests beyond the injected services.
 */
using AutoMapper;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Web.UI.Areas.Administration.RequestAwsForecast.Api.Models;
using Brinofen.Web.UI.Config.WebApi;
using Brinofen.Forecasting.Services.Contracts.QueryServices;
using Brinofen.Legacy.Services.Contracts.QueryServices;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Swashbuckle.Swagger.Annotations;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System;


namespace Brinofen.Web.UI.Areas.Administration.AwsForecastController.Api
{
    /// <summary>
    /// Forecast Dashboard Controller
    /// </summary>
    [Permission(Task.Forecasting_Dashboard_CanAccess)]
    public class ForecastdashboardController : RESTController
    {
        #region fields

        private readonly IMapper _mapper;
        private readonly IAuthenticationService _authenticationService;
        private readonly IForecastQueryService _forecastQueryService;
        private readonly ILegacyForecastingQueryService _legacyForecastingQueryService;
        #endregion fields

        #region constuctor

        /// <summary>
        /// Dependencies arrive through constructor injection; the user authentication query service
        /// goes only to the RESTController base.
        /// </summary>
        public ForecastdashboardController(IMapper mapper,
            IAuthenticationService authenticationService,
            IForecastQueryService forecastQueryService,
            IUserAuthenticationQueryService userAuthenticationQueryService,
            ILegacyForecastingQueryService legacyForecastingQueryService)
            : base(userAuthenticationQueryService, "")
        {
            _mapper = mapper;
            _authenticationService = authenticationService;
            _forecastQueryService = forecastQueryService;
            _legacyForecastingQueryService = legacyForecastingQueryService;
        }
        #endregion constructor 

        /// <summary>
        ///     This API gets the stores with failed imports 
        /// </summary>
        /// <param name="zoneId">Zone Id</param>
        /// <param name="businessDay">Business Day</param>
        /// <returns></returns>
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<ForecastStatusHeader>))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "User does not have access to specified store.")]
        public IEnumerable<MissingForecastStores> GetStoresWithMissingForecasts([FromUri] int zoneId, [FromUri] DateTime businessDay)
        {
            // The zone id and business day reach the service unchanged; this action does no
            // validation of its own, so any filtering of failed imports happens in the service.
            var missingForecasts = _forecastQueryService.GetStoresWithFailedForecastImports(zoneId, businessDay);
            // The mapping needs the element map registered in
            // MissingForecastStores.ConfigureAutoMapping. An empty service result maps to an empty
            // list.
            return _mapper.Map<IList<MissingForecastStores>>(missingForecasts);
        }

        /// <summary>
        ///     This API gets the Audit Details for failed imports 
        /// </summary>
        /// <param name="entityId">Entity Id</param>
        /// <param name="auditDate">Audit Date</param>
        /// <returns></returns>
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<ForecastStatusHeader>))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "User does not have access to specified store.")]
        public IEnumerable<MissingForecastAuditDetails> GetForecastAuditDetailsPerStore([FromUri] long entityId, [FromUri] DateTime auditDate)
        {
            // The entity id and audit date are passed through unchecked to fetch the audit entries
            // for one store's failed import.
            var missingForecastAuditDetails = _forecastQueryService.GetAuditDetailsForFailedForecastImportByStore(entityId, auditDate);
            // The element map comes from MissingForecastAuditDetails.ConfigureAutoMapping.
            return _mapper.Map<IList<MissingForecastAuditDetails>>(missingForecastAuditDetails);
        }
    }
}
