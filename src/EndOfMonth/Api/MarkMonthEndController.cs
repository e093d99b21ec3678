/*
 * Exposes the end-of-month checklist as Web API routes under Api/EndOfMonth. Get actions read
 * templates, sections, zones, period dates and per-check detail from query services and map the
 * results to API models with AutoMapper. Put and Delete actions turn posted data into request
 * objects and pass them to command services. Most writes go through MapApiAttributes, which maps
 * the client's EndOfMonthApiAttributes and replaces any user id in the body with the authenticated
 * user's id. The utility threshold and supplier invoice reads catch exceptions and return an error
 * flag instead of failing.
 */
using AutoMapper;
using Brinofen.Administration.Services.Contracts.CommandServices;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Financial.Services.Contracts.CommandServices;
using Brinofen.Financial.Services.Contracts.QueryServices;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Web.UI.Areas.EndOfMonth.Api.Models;
using Brinofen.Web.UI.Config.WebApi;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using Task = Brinofen.Web.UI.Areas.Core.Api.Models.Task;

namespace Brinofen.Web.UI.Areas.EndOfMonth.Api
{
  using Financial = Brinofen.Financial;

  /// <summary>
  /// Because this permission attribute sits on the class, it applies to every action below, not
  /// just one route.
  /// </summary>
  [Config.WebApi.Permission(Task.Administration_EndOfMonth_AllowAccess)]
  public class MarkMonthEndController : RESTController
  {
    /// <summary>
    /// Injected services, held read-only for the controller's lifetime; the query services back the
    /// Get actions and the command services back the Put and Delete actions.
    /// </summary>
    private readonly IPeriodCloseQueryService _periodCloseQueryService;
    private readonly IEndOfMonthStatusCheckQueryService _endOfMonthStatusCheckQueryService;
    private readonly IEndOfMonthStatusCheckCommandService _endOfMonthStatusCheckCommandService;
    private readonly IAuthenticationService _authenticationService;
    private readonly IEndOfMonthTemplateQueryService _endOfMonthTemplateQueryService;
    private readonly IEndOfMonthTemplateCommandService _endOfMonthTemplateCommandService;
    private readonly IMapper _mapper;
    private readonly IPeriodCloseCommandService _periodCloseCommandService;
    private readonly IZoneQueryService _zoneQueryService;
    private readonly IBankingCloseQueryService _bankingCloseQueryService;
    private readonly IEntityQueryService _entityQueryService;
    private readonly IConfigurableListOptionQueryService _configurableListOptionQueryService;

    /// <summary>
    /// userAuthenticationQueryService goes only to the base controller; every other dependency is
    /// stored in a field.
    /// </summary>
    public MarkMonthEndController(
      IUserAuthenticationQueryService userAuthenticationQueryService,
      IAuthenticationService authenticationService,
      IMapper mapper,
      IPeriodCloseQueryService periodCloseQueryService,
      IEndOfMonthStatusCheckQueryService endOfMonthStatusCheckQueryService,
      IEndOfMonthStatusCheckCommandService endOfMonthStatusCheckCommandService,
      IEndOfMonthTemplateQueryService endOfMonthTemplateQueryService,
      IEndOfMonthTemplateCommandService endOfMonthTemplateCommandService,
      IZoneQueryService zoneQueryService,
      IPeriodCloseCommandService periodCloseCommandService,
      IBankingCloseQueryService bankingCloseQueryService,
      IEntityQueryService entityQueryService,
      IConfigurableListOptionQueryService configurableListOptionQueryService)
      : base(userAuthenticationQueryService)
    {
      _authenticationService = authenticationService;
      _mapper = mapper;
      _endOfMonthStatusCheckQueryService = endOfMonthStatusCheckQueryService;
      _endOfMonthStatusCheckCommandService = endOfMonthStatusCheckCommandService;
      _periodCloseQueryService = periodCloseQueryService;
      _endOfMonthTemplateQueryService = endOfMonthTemplateQueryService;
      _endOfMonthTemplateCommandService = endOfMonthTemplateCommandService;
      _zoneQueryService = zoneQueryService;
      _periodCloseCommandService = periodCloseCommandService;
      _bankingCloseQueryService = bankingCloseQueryService;
      _entityQueryService = entityQueryService;
      _configurableListOptionQueryService = configurableListOptionQueryService;
    } 



    [Route("Api/EndOfMonth/Template")]
    public EndOfMonthTemplate GetEntityTemplate([FromUri] int entityId)
    {
      var response = _endOfMonthTemplateQueryService.GetEntityTemplate(entityId);

      return _mapper.Map<EndOfMonthTemplate>(response);
    }

    /// <summary>
    /// Like the other actions here, this relies on the Web API naming convention: the Get prefix on
    /// the method name selects the HTTP verb, since no verb attribute is given.
    /// </summary>
    [Route("Api/EndOfMonth/AllTemplates")]

    public IEnumerable<EndOfMonthTemplate> GetAllTemplates()
    {
      var responses = _endOfMonthTemplateQueryService.GetAllTemplates();
      var templates = _mapper.Map<IEnumerable<EndOfMonthTemplate>>(responses);
      foreach (var template in templates)
      {
        // Each template's sections are re-sorted ascending by SectionOrder, so orders 3, 1, 2 come
        // back as 1, 2, 3; OrderBy is stable, so sections sharing an order keep their mapped
        // sequence.
        template.Sections = template.Sections.OrderBy(x => x.SectionOrder).ToList();
      }
      return templates;
    }

    [Route("Api/EndOfMonth/PutEndOfMonthTemplate")]
    public void PutEndOfMonthTemplate([FromBody] EndOfMonthTemplate template)
    {
      // The posted template is mapped to a request and handed to a single update-or-insert call,
      // so one route serves both creating and changing a template.
      var request = _mapper.Map<Financial.Services.Contracts.Requests.EndOfMonthTemplateRequest>(template);
      _endOfMonthTemplateCommandService.UpdateOrInsertTemplate(request);
    }

    [Route("Api/EndOfMonth/OldestNonClosedPeriod")]
    public DateTime GetOldestNonClosedPeriod([FromUri] int entityId)
    {
      return _periodCloseQueryService.GetLatestPeriodCloseMonthForEntity(entityId);
    }

    [Route("Api/EndOfMonth/AllSections")]
    public IEnumerable<EndOfMonthSection> GetAllEndOfMonthSections()
    {
      var responses = _endOfMonthTemplateQueryService.GetAllEndOfMonthSections();

      return _mapper.Map<IEnumerable<EndOfMonthSection>>(responses);
    }

    /// <summary>
    /// Returns the integer result of MarkMonthEnd unchanged; the user id inside the request comes
    /// from the session, not the body.
    /// </summary>
    [Route("Api/EndOfMonth/PutPeriodClose")]
    public int PutPeriodClose([FromBody] EndOfMonthApiAttributes apiAttributes)
    {
      var endOfMonthApiAttributesRequest = MapApiAttributes(apiAttributes);
      return _endOfMonthStatusCheckCommandService.MarkMonthEnd(endOfMonthApiAttributesRequest);
    }

    [Route("Api/EndOfMonth/EndOfMonthStatusCheckByEntity")]
    public EndOfMonthStatusCheck GetEndOfMonthStatusCheckByEntity([FromUri] int entityId, [FromUri] DateTime applicablePeriod)
    {
      // The get-or-insert call means asking for an entity and period with no status check yet
      // still yields one, and its Id is what the detail and update actions take as
      // endOfMonthStatusCheckId.
      var response = _endOfMonthStatusCheckQueryService.GetOrInsertEndOfMonthStatusCheckEntityApplicablePeriod(entityId, applicablePeriod);
      return _mapper.Map<EndOfMonthStatusCheck>(response);
    }

    [Route("Api/EndOfMonth/AllZones")]
    public IEnumerable<Core.Api.Models.Zone> GetAllCountryZones()
    {
      // The zone type is passed as a fixed literal, so only zones stored under exactly that type
      // label are returned.
      var responses = _zoneQueryService.GetByZoneType("Location - CountryName");
      return _mapper.Map<IEnumerable<Core.Api.Models.Zone>>(responses);
    }

    [Route("Api/EndOfMonth/UtilityThreshold")]
    public EndOfMonthStatusCheckUtilityApiResponse GetUtilityThresholds([FromUri] long entityId, [FromUri] string storeNumber, [FromUri] DateTime applicablePeriod, [FromUri] long userId)
    {
      var apiresponse = new EndOfMonthStatusCheckUtilityApiResponse();
      try
      {
        // The userId from the query string is passed straight through here, unlike the Put
        // actions, which take it from the session.
        var response = _endOfMonthStatusCheckQueryService.GetUtilityThresholds(entityId, storeNumber, applicablePeriod, userId);
        
        apiresponse =  _mapper.Map<EndOfMonthStatusCheckUtilityApiResponse>(response);
        return apiresponse;
      }
      catch(Exception)
      {

        // Any exception from the query service or the mapper lands here; the caller gets a normal
        // response carrying an otherwise empty object with webserviceError set, rather than an
        // error status.
        apiresponse.webserviceError = true;

        return apiresponse;
      }
    }

    [Route("Api/EndOfMonth/UtilityThresholdsReasons")]
    public IEnumerable<EndOfMonthStatusCheckUtilityThreshold> GetUtilityThresholdsReasons([FromUri] int entityId, [FromUri] int endOfMonthStatusCheckId)
    {
      var response = _endOfMonthStatusCheckQueryService.GetUtilityThresholdReasons(entityId, endOfMonthStatusCheckId);

      return _mapper.Map<IEnumerable<EndOfMonthStatusCheckUtilityThreshold>>(response);
    }

    [Route("Api/EndOfMonth/UtilityThresholdsNoPaymentReasons")]
    public IEnumerable<string> GetUtilityThresholdsNoPaymentReasons([FromUri] int entityId, [FromUri] int endOfMonthStatusCheckId)
    {
      // The option list is fetched for the signed-in user's culture, so the reason texts come back
      // in that culture; the entityId and endOfMonthStatusCheckId arguments take no part.
      var culture = _authenticationService.User.Culture;

      var response = _configurableListOptionQueryService.GetConfigurableListOptions(culture);

      // Keeps only active options of the NoUtilityPaymentReasons list type and returns their
      // values, so an active "X", an inactive one and an option of another type give just "X"; a
      // null service result gives an empty list.
      IEnumerable<string> noPaymentReasons = response != null
        ? response
           .Where(x => x.ListType == "NoUtilityPaymentReasons" && x.IsActive)
           .Select(x => x.Value)
           .ToArray()
        : new List<string>();

      return noPaymentReasons;
    }

    [Route("Api/EndOfMonth/SupplierInvoices")]
    public EndOfMonthSupplierInvoiceApiResponse GetSupplierInvoices([FromUri] long entityId, [FromUri] string storeNumber, [FromUri] DateTime applicablePeriod, [FromUri] long userId)
    {
      var apiresponse = new EndOfMonthSupplierInvoiceApiResponse();
      try
      {
        var response = _endOfMonthStatusCheckQueryService.GetSupplierInvoices(entityId, storeNumber, applicablePeriod, userId);

        apiresponse = _mapper.Map<EndOfMonthSupplierInvoiceApiResponse>(response);

        return apiresponse;
      }
      catch (Exception)
      {

        // As with the utility thresholds, a failure returns an empty response flagged with
        // webserviceError instead of propagating the exception.
        apiresponse.webserviceError = true;

        return apiresponse;
      }
    }

    [Route("Api/EndOfMonth/ExpenseUnpaid")]
    public IEnumerable<EndOfMonthStatusCheckExpense> GetExpenseUnpaid([FromUri] int entityId, [FromUri] int endOfMonthStatusCheckId)
    {
      var response = _endOfMonthStatusCheckQueryService.GetUnpaidExpenses(entityId, endOfMonthStatusCheckId);

      return _mapper.Map<IEnumerable<EndOfMonthStatusCheckExpense>>(response);
    }

    [Route("Api/EndOfMonth/ExpenseTransfer")]
    public IEnumerable<EndOfMonthStatusCheckExpense> GetExpenseTransfer([FromUri] int entityId, [FromUri] int endOfMonthStatusCheckId)
    {
      var response = _endOfMonthStatusCheckQueryService.GetTransferExpenses(entityId, endOfMonthStatusCheckId);

      return _mapper.Map<IEnumerable<EndOfMonthStatusCheckExpense>>(response);
    }

    [Route("Api/EndOfMonth/UnFinalizedDays")]
    public IEnumerable<DateTime> GetUnFinalizedDays(long entityId, [FromUri] DateTime applicablePeriod)
    {
      // Resolves or creates the status check for the entity and period first, because the
      // banking-close query needs its Id alongside the period, entity and current user.
      var response = _endOfMonthStatusCheckQueryService.GetOrInsertEndOfMonthStatusCheckEntityApplicablePeriod(entityId, applicablePeriod);
      var endOfMonthApiAttributesRequest = new Financial.Services.Contracts.Requests.EndOfMonthApiAttributesRequest()
      {
        ApplicablePeriod = applicablePeriod,
        EndOfMonthStatusCheckId = response.Id,
        EntityId = entityId,
        UserId = _authenticationService.User.Id
      };

      return _bankingCloseQueryService.GetUnFinalizedDaysByDateRange(endOfMonthApiAttributesRequest);
    }

    [Route("Api/EndOfMonth/AccrualsAndReversals")]
    public IEnumerable<EndOfMonthAccrualsAndReversals> GetAccrualsAndReversals([FromUri] int entityId, [FromUri] int endOfMonthStatusCheckId)
    {
      var response = _endOfMonthStatusCheckQueryService.GetAccrualsAndReversals(entityId, endOfMonthStatusCheckId);

      return _mapper.Map<IEnumerable<EndOfMonthAccrualsAndReversals>>(response);
    }


    [Route("Api/EndOfMonth/SetGiveawaysStatusCheck")]
    public void PutGiveawaysStatusCheck([FromBody] EndOfMonthApiAttributes apiAttributes)
    {
      var endOfMonthApiAttributesRequest = MapApiAttributes(apiAttributes);
      _endOfMonthStatusCheckCommandService.UpdateGiveawaysStatusCheck(endOfMonthApiAttributesRequest);
    }

    [Route("Api/EndOfMonth/SetSupplierInvoiceStatusCheck")]
    public void PutSupplierInvoiceStatusCheck([FromBody] EndOfMonthApiAttributes apiAttributes)
    {
      var endOfMonthApiAttributesRequest = MapApiAttributes(apiAttributes);
      _endOfMonthStatusCheckCommandService.UpdateSupplierInvoiceStatusCheck(endOfMonthApiAttributesRequest);
    }

    [Route("Api/EndOfMonth/SetWageAccrualUpdates")]
    public void PutWageAccrualUpdates([FromUri] decimal amount, [FromUri] bool complete, [FromBody] EndOfMonthApiAttributes apiAttributes)
    {
      var endOfMonthApiAttributesRequest = MapApiAttributes(apiAttributes);
      _endOfMonthStatusCheckCommandService.UpdateWageAccrual(amount, complete, endOfMonthApiAttributesRequest);
    }

    [Route("Api/EndOfMonth/SetComments")]
    public void PutComments([FromUri] bool complete, [FromBody] EndOfMonthApiAttributes apiAttributes)
    {
      var comment = apiAttributes.Comments;
      var endOfMonthApiAttributesRequest = MapApiAttributes(apiAttributes);
      _endOfMonthStatusCheckCommandService.UpdateCommentsStatusCheck(comment, complete, _authenticationService.User.Id, endOfMonthApiAttributesRequest);
    }

    [Route("Api/EndOfMonth/SetRefills")]
    public void PutRefills([FromUri] short refill, [FromUri] bool complete, [FromBody] EndOfMonthApiAttributes apiAttributes)
    {
      var endOfMonthApiAttributesRequest = MapApiAttributes(apiAttributes);
      _endOfMonthStatusCheckCommandService.UpdateRefillsStatusCheck(refill, complete, endOfMonthApiAttributesRequest);
    }

    /// <summary>
    /// Shares its route with GetExpenseUnpaid; Web API tells them apart by the Put and Get name
    /// prefixes, so renaming either method without a verb attribute changes which request reaches
    /// it.
    /// </summary>
    [Route("Api/EndOfMonth/ExpenseUnpaid")]
    public void PutExpenseUnpaid([FromBody] EndOfMonthApiAttributes apiAttributes)
    {
      var endOfMonthApiAttributesRequest = MapApiAttributes(apiAttributes);
      _endOfMonthStatusCheckCommandService.UpdateExpenseUnpaidStatusCheck(endOfMonthApiAttributesRequest);
    }

    [Route("Api/EndOfMonth/ExpenseTransfer")]
    public void PutExpenseTransfer([FromBody] EndOfMonthApiAttributes apiAttributes)
    {
      var endOfMonthApiAttributesRequest = MapApiAttributes(apiAttributes);
      _endOfMonthStatusCheckCommandService.UpdateExpenseTransferStatusCheck(endOfMonthApiAttributesRequest);
    }

    [Route("Api/EndOfMonth/Expense")]
    public void PutExpense([FromBody] EndOfMonthStatusCheckExpense expense)
    {
      // A TransferToStoreEntityId of 0 is turned into null before mapping, so an expense posted
      // with 0 is stored with no transfer store rather than store 0.
      if (expense.TransferToStoreEntityId == 0) expense.TransferToStoreEntityId = null;

      var endOfMonthApiAttributesRequest = MapApiAttributes(expense.ApiAttributes);
      // The posted expense is mapped to the response contract type, which is the shape
      // UpdateExpense takes.
      var expenseRequest = _mapper.Map<Financial.Services.Contracts.Responses.EndOfMonthStatusCheckExpenseResponse>(expense);

      _endOfMonthStatusCheckCommandService.UpdateExpense(endOfMonthApiAttributesRequest, expenseRequest);
    }

    [Route("Api/EndOfMonth/Expense")]
    public void DeleteExpense([FromUri] int entityId, [FromUri] int endOfMonthStatusCheckId, [FromUri] int expenseId, [FromUri] string storenumber, [FromUri] DateTime applicablePeriod, [FromUri] string userGuid)
    {
      // A delete request carries its values in the query string, so the attributes request is
      // built field by field here instead of through MapApiAttributes, with the user id still
      // taken from the session.
      var endOfMonthApiAttributesRequest = new Financial.Services.Contracts.Requests.EndOfMonthApiAttributesRequest();
      endOfMonthApiAttributesRequest.EntityId = entityId;
      endOfMonthApiAttributesRequest.StoreNumber = storenumber;
      endOfMonthApiAttributesRequest.ApplicablePeriod = applicablePeriod;
      endOfMonthApiAttributesRequest.UserGuid = userGuid;
      endOfMonthApiAttributesRequest.EndOfMonthStatusCheckId = endOfMonthStatusCheckId;
      endOfMonthApiAttributesRequest.UserId = _authenticationService.UserId;

      _endOfMonthStatusCheckCommandService.DeleteExpense(endOfMonthApiAttributesRequest, expenseId);
    }

    [Route("Api/EndOfMonth/Reports")]
    public void PutReports([FromBody] EndOfMonthApiAttributes apiAttributes)
    {
      var endOfMonthApiAttributesRequest = MapApiAttributes(apiAttributes);
      _endOfMonthStatusCheckCommandService.UpdateReportsStatusCheck(endOfMonthApiAttributesRequest);
    }

    [Route("Api/EndOfMonth/UtilityThresholds")]
    public void PutUtilityThresholds([FromUri] int entityId, [FromUri] int endOfMonthStatusCheckId, [FromUri] bool complete,
      [FromBody] EndOfMonthStatusCheckUtility utilitySection)
    {
      var user = _authenticationService.User;

      // Only the thresholds and the embedded ApiAttributes reach the command service; the entityId
      // and endOfMonthStatusCheckId query values are not used.
      var response = _mapper.Map<IEnumerable<Financial.Services.Contracts.Responses.EndOfMonthStatusCheckUtilityThresholdResponse>>(utilitySection.Thresholds);
      var endOfMonthApiAttributesRequest = MapApiAttributes(utilitySection.ApiAttributes);

      _endOfMonthStatusCheckCommandService.UpdateUtilityThresholds(endOfMonthApiAttributesRequest, complete, response);
    }

    [Route("Api/EndOfMonth/AccrualsAndReversals")]
    public void PutAccrualsAndReversals([FromBody] EndOfMonthAccrualsAndReversals rule)
    {
      // The rule's embedded ApiAttributes identify the status check, while the whole rule is
      // mapped to the response contract that UpdateAccrualsAndReversals takes.
      var endOfMonthApiAttributesRequest = MapApiAttributes(rule.ApiAttributes);
      var response = _mapper.Map<Financial.Services.Contracts.Responses.EndOfMonthStatusCheckAccrualsAndReversalsResponse>(rule);

      _endOfMonthStatusCheckCommandService.UpdateAccrualsAndReversals(endOfMonthApiAttributesRequest, response);
    }

    [Route("Api/EndOfMonth/AccrualsAndReversalsStatusCheck")]
    public void PutAccrualsAndReversalsStatusCheck([FromBody] EndOfMonthApiAttributes apiAttributes)
    {
      var endOfMonthApiAttributesRequest = MapApiAttributes(apiAttributes);
      _endOfMonthStatusCheckCommandService.UpdateAccrualsAndReversalsStatusCheck(endOfMonthApiAttributesRequest);
    }

    [Route("Api/EndOfMonth/AccrualsAndReversals")]
    public void DeleteAccrualsAndReversals([FromUri] int entityId, [FromUri] int endOfMonthStatusCheckId, [FromUri] int ruleId, [FromUri] string storenumber, [FromUri] DateTime applicablePeriod, [FromUri] string userGuid)
    {
      var endOfMonthApiAttributesRequest = new Financial.Services.Contracts.Requests.EndOfMonthApiAttributesRequest();
      endOfMonthApiAttributesRequest.EntityId = entityId;
      endOfMonthApiAttributesRequest.StoreNumber = storenumber;
      endOfMonthApiAttributesRequest.ApplicablePeriod = applicablePeriod;
      endOfMonthApiAttributesRequest.UserGuid = userGuid;
      endOfMonthApiAttributesRequest.EndOfMonthStatusCheckId = endOfMonthStatusCheckId;
      endOfMonthApiAttributesRequest.UserId = _authenticationService.UserId;

      _endOfMonthStatusCheckCommandService.DeleteAccrualsAndReversals(endOfMonthApiAttributesRequest, ruleId);
    }

    /// <summary>
    /// Shared by most write actions: maps the client's attributes and then sets UserId from the
    /// authenticated session, so a user id sent in the body never reaches the command service. If
    /// the mapper returns null, null is returned with no user id set.
    /// </summary>
    private Financial.Services.Contracts.Requests.EndOfMonthApiAttributesRequest MapApiAttributes(EndOfMonthApiAttributes apiAttributes)
    {
      var request = _mapper.Map<Financial.Services.Contracts.Requests.EndOfMonthApiAttributesRequest>(apiAttributes);
      if (request != null)
      {
        request.UserId = _authenticationService.UserId;
      }
      return request;
    }
  }
}
