/*
 * Exposes sales summary data for one entity. GetSalesSummaryData asks the reporting query service
 * for a window starting at startDate and ending six days later, then maps the results to
 * SalesSummaryItem rows. GetLastPolledDate returns the entity's last polled date from the
 * transaction sales item service. Both actions sit behind the Reporting_SalesSummary_CanAccess
 * permission set on the class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.Http;
using AutoMapper;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.QueryServices;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Web.UI.Areas.Reporting.SalesSummary.Api.Models;
using Brinofen.Web.UI.Config.WebApi;

namespace Brinofen.Web.UI.Areas.Reporting.SalesSummary.Api
{
    /// <summary>
    /// The class-level Permission attribute covers both actions, so neither needs its own.
    /// </summary>
    [Route("Api/SalesSummary")]
    [Permission(Task.Reporting_SalesSummary_CanAccess)]
    public class SalesSummaryController : RESTController
    {
        private const string TranslationPageName = "ReportPortal";
        private readonly IMapper _mapper;
        private readonly IAuthenticationService _authenticationService;
        private readonly IReportingQueryService _reportingQueryService;
        private readonly ILocalisationQueryService _localisationQueryService;
        private readonly ITransactionSalesItemQueryService _transactionSalesItemQueryService;

        public SalesSummaryController(IMapper mapper,
                                           IUserAuthenticationQueryService userAuthenticationQueryService,
                                           IAuthenticationService authenticationService,
                                           ILocalisationQueryService localisationQueryService,
                                           IReportingQueryService reportingQueryService,
                                           ITransactionSalesItemQueryService transactionSalesItemQueryService)
            : base(userAuthenticationQueryService, "")
        {
            _mapper = mapper;
            _authenticationService = authenticationService;
            _localisationQueryService = localisationQueryService;
            _reportingQueryService = reportingQueryService;
            _transactionSalesItemQueryService = transactionSalesItemQueryService;
        }

        public IEnumerable<SalesSummaryItem> GetSalesSummaryData([FromUri] long entityId, [FromUri] DateTime startDate)
        {
            // The end keeps startDate's time of day and lies six days later; e.g. a start on the
            // 3rd gives an end on the 9th, a week if the service counts both ends.
            DateTime endDate = startDate.AddDays(6);
            var data = _reportingQueryService.GetSalesSummaryData(entityId, startDate, endDate);
            // AutoMapper uses the map declared in SalesSummaryItem; an empty result from the
            // service maps to an empty sequence.
            return _mapper.Map<IEnumerable<SalesSummaryItem>>(data);
        }

        public DateTime GetLastPolledDate([FromUri] long entityId)
        {
            return _transactionSalesItemQueryService.GetLastPolledDate(entityId);
        }
    }
}
