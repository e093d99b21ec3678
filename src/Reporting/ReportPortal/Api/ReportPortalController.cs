/*
 * Web API controller, gated by the report-portal access permission, that serves report portal
 * data. Each action asks an injected query service for data, may change the returned items in
 * place, then maps them with AutoMapper into API models. Report lists get their matching custom
 * reports attached. Menu items get their translation keys replaced by text for the signed-in
 * user's culture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using AutoMapper;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Foundation.Services.Contracts.Responses;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Config.WebApi;
using Brinofen.Web.UI.Areas.Reporting.ReportPortal.Api.Models;

namespace Brinofen.Web.UI.Areas.Reporting.ReportPortal.Api
{
    [Permission(Areas.Core.Api.Models.Task.Reporting_ReportPortal_CanAccess)]
    [Route("Api/ReportPortal")]
    public class ReportPortalController : RESTController
    {
        /// <summary>
        /// Page name used to look up the translation dictionary for the menu items.
        /// </summary>
        private const string TranslationPageName = "ReportPortal";
        private readonly IMapper _mapper;
        private readonly IAuthenticationService _authenticationService;
        private readonly IReportingQueryService _reportingQueryService;
        private readonly ILocalisationQueryService _localisationQueryService;
        private readonly IDropDownListQueryService _dropdownListQueryService;

        public ReportPortalController(IMapper mapper, IUserAuthenticationQueryService userAuthenticationQueryService,
            IAuthenticationService authenticationService, ILocalisationQueryService localisationQueryService,
            IReportingQueryService reportingQueryService, IDropDownListQueryService dropdownListQueryService)
            : base(userAuthenticationQueryService
                , "")
        {
            _mapper = mapper;
            _authenticationService = authenticationService;
            _localisationQueryService = localisationQueryService;
            _reportingQueryService = reportingQueryService;
            _dropdownListQueryService = dropdownListQueryService;
        }

        public IEnumerable<ReportDefinition> GetReports([FromUri] long userId)
        {
            var viewModel = _reportingQueryService.GetReports(userId);
            // Custom reports are fetched once, with no user argument, and matched against the
            // user's reports below.
            var customReports = _reportingQueryService.GetCustomReport();
            //combined custom reports with reports
            if (customReports.Any())
            {
                // The service's items are changed in place, so the same objects carry their
                // customizations when they are mapped at the end.
                foreach (var report in viewModel)
                {
                    // A custom report belongs to a report when its ReportName equals the report's
                    // ReportFileName; e.g. a report with file name "Sales.rdl" gets every custom
                    // report named "Sales.rdl". The value assigned below is this deferred filter,
                    // re-run each time it is enumerated.
                    var query = customReports.Where(c => c.ReportName == report.ReportFileName);
                    // Reports with no match keep whatever Customizations the service returned.
                    if (query.Any())
                    {
                        report.Customizations = query;
                    }
                }
            }

            return _mapper.Map<IEnumerable<ReportDefinition>>(viewModel);
        }

        public IEnumerable<ReportGroup> GetReportGroups()
        {
            var viewModel = _reportingQueryService.GetReportGroups();
            return _mapper.Map<IEnumerable<ReportGroup>>(viewModel);
        }

        [Route("Api/ReportPortal/EndOfMonthReports")]
        public IEnumerable<ReportDefinition> GetEomReports(
            [FromUri] long userId)
        {
            var viewModel = _reportingQueryService.GetEomReports(userId);
            return _mapper.Map<IEnumerable<ReportDefinition>>(viewModel);
        }

        [Route("Api/ReportPortal/GetReportMenuItems")]

        public IEnumerable<ReportMenu> GetReportMenuItems()
        {
            var user = _authenticationService.User;
            // Translations are a key-to-text lookup for this page in the current user's culture.
            var pageTranslations = _localisationQueryService.GetPageTranslation(TranslationPageName, user.Culture);
            // Menu items are ordered by SortOrder before translation and mapping.
            var viewModel = _reportingQueryService.GetReportMenuItems().OrderBy(x => x.SortOrder);

            foreach (var item in viewModel)
            {
                // Missing keys fall back to the key itself; e.g. a key absent from the dictionary
                // stays unchanged, otherwise it becomes the translated text.
                var translation = !pageTranslations.ContainsKey(item.TranslationKey) ? item.TranslationKey: pageTranslations[item.TranslationKey];
                // After this loop, TranslationKey holds display text rather than a lookup key.
                item.TranslationKey = translation;
            }

            return _mapper.Map<IEnumerable<ReportMenu>>(viewModel);
        }

        [Route("Api/ReportPortal/GetDropdownListItems")]

        public IEnumerable<Areas.Core.Api.Models.DropdownListItem> GetDropdownListItems(int listId)
        {
            // Items are fetched by list id alone, with no user or culture applied here.
            var viewModel = _dropdownListQueryService.GetByListId(listId);
            return _mapper.Map<IEnumerable<Areas.Core.Api.Models.DropdownListItem>>(viewModel);
        }
        [Route("Api/ReportPortal/GetEntityCashiersWithDateRange")]
        public IEnumerable<Clerk> GetEntityCashiersWithDateRange(long entityId, DateTime startDate, DateTime endDate)
        {
            // The entity and both dates are passed through unchanged, and the results are mapped
            // to Clerk models.
            var viewModel = _reportingQueryService.GetEntityCashiersWithDateRange(entityId, startDate, endDate);
            return _mapper.Map<IEnumerable<Clerk>>(viewModel);
        }
        [Route("Api/ReportPortal/GetEntityStockCountsWithDateRange")]
        public IEnumerable<StockCount> GetEntityStockCountsWithDateRange(long entityId, string status, long countTypeId, DateTime startDate, DateTime endDate)
        {
            // Status and count type are forwarded as given, together with the entity and the date
            // range.
            var viewModel = _reportingQueryService.GetEntityStockCountsWithDateRange(entityId, status, countTypeId, startDate, endDate);
            return _mapper.Map<IEnumerable<StockCount>>(viewModel);
        }
    }
}
