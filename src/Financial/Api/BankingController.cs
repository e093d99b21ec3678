/*
 * Read-only Web API endpoints for banking data, plus one endpoint that queues a banking-close
 * calculation and one that submits deposit dispatches. Each action scopes its work to the entity
 * id in the route. It passes that id to one of two injected query services, and AutoMapper turns
 * service results into API models, or incoming models into service requests. The controller holds
 * no state of its own beyond the injected services, so actions can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using AutoMapper;
using Brinofen.Financial.Services.Contracts.QueryServices;
using Brinofen.Foundation.Services.Contracts.Messages;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.MessageQueuing;
using Brinofen.MessageQueuing.Queues;
using Brinofen.MessageQueuing.Messages.Interfaces;
using Brinofen.Web.UI.Areas.Financial.Api.Enums;
using Brinofen.Web.UI.Areas.Financial.Api.Models;
using Brinofen.Web.UI.Config.WebApi;
using FinancialRequests = Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Task = Brinofen.Web.UI.Areas.Core.Api.Models.Task;

namespace Brinofen.Web.UI.Areas.Financial.Api;

public class BankingController : RESTController
{
    /// <summary>
    /// Converts between service-layer results or requests and the API models returned or accepted
    /// here.
    /// </summary>
    private readonly IMapper _mapper;
    private readonly IBankingQueryService _bankingQueryService;
    private readonly IBankingCloseQueryService _bankingCloseQueryService;

    public BankingController(IMapper mapper, IUserAuthenticationQueryService userAuthService, IBankingQueryService bankingQueryService, IBankingCloseQueryService bankingCloseQueryService) : base(userAuthService)
    {
        _mapper = mapper;
        _bankingQueryService = bankingQueryService;
        _bankingCloseQueryService = bankingCloseQueryService;
    }

    /// <summary>
    /// Returns the date as a year-month-day string rather than a DateTime, so the client receives a
    /// date with no time or time-zone part.
    /// </summary>
    [Route("Api/Entity/{entityId}/Financial/BankingFloatCount/DefaultDate")]
    public BankingDateResponse GetDefaultFloatCountDate([FromUri] long entityId)
    {
        var bankingDate = _bankingCloseQueryService.GetDefaultBankingDate(entityId);
        return new BankingDateResponse { BankingDate = bankingDate.ToString("yyyy-MM-dd")  };
    }

    [Route("Api/Entity/{entityId}/Financial/Banking/GLAccountsByType")]
    public IEnumerable<GLAccount> GetGLAccountsByType([FromUri] long entityId, [FromUri] AccountUsage type)
    {
        var result = _bankingQueryService.GetGLAccountsByType(entityId, type);
        return _mapper.Map<IEnumerable<GLAccount>>(result);
    }

    [Route("Api/Entity/{entityId}/Financial/BankingFloatCount/LastFinalizedDay")]
    public DateTime? GetLastFinalizedDay([FromUri] long entityId)
    {
        // The nullable result is passed through unchanged, so the client gets null whenever the
        // service finds no finalised day.
        return _bankingCloseQueryService.GetLastAuthorisedBankingCloseDayByEntity(entityId);
    }

    [Route("Api/Entity/{entityId}/Financial/BankingFloatCount/CheckDayFinalized")]
    public bool GetIsDayFinalized([FromUri]long entityId, [FromUri]DateTime businessDate)
    {
        return _bankingCloseQueryService.ValidateDayIsFinalized(entityId, businessDate);
    }

    /// <summary>
    /// Finds the earliest paid-in/out date that has a missing category, cashier or description,
    /// looking from the start of the business day's month up to the business day.
    /// </summary>
    [Route("Api/Entity/{entityId}/Financial/Banking/GetInvalidPaidInOutsOldestDate")]
    public DateTime? GetInvalidPaidInOutsOldestDate([FromUri] long entityId, [FromUri] DateTime businessDay)
    {
        var paidInOutDates = new List<DateTime>();
        // Builds the first day of the business day's month at midnight and drops any time part.
        // For example, a business day on the 17th at 14:30 gives a window starting on the 1st at
        // 00:00.
        var afterDate = new DateTime(businessDay.Year, businessDay.Month, 1);
        var missingCategoriesDate = _bankingCloseQueryService.GetOldestPaidInOutsWithMissingCategories(entityId, afterDate, businessDay);
        var missingCashierDate = _bankingCloseQueryService.GetOldestPaidInOutsWithMissingCashier(entityId, afterDate, businessDay);
        var missingDescriptionDate = _bankingCloseQueryService.GetOldestPaidInOutsWithMissingDescription(entityId, afterDate, businessDay);
            
        // Each check can return null. Only real dates are collected, so Min works only over values
        // that exist.
        if (missingCategoriesDate.HasValue) paidInOutDates.Add(missingCategoriesDate.Value);
        if (missingCashierDate.HasValue) paidInOutDates.Add(missingCashierDate.Value);
        if (missingDescriptionDate.HasValue) paidInOutDates.Add(missingDescriptionDate.Value);

        // With hits on, say, the 3rd and the 9th, the 3rd is returned. With no hits at all, the
        // list is empty and null is returned, because Min on an empty list would throw.
        return paidInOutDates.Any() ? paidInOutDates.Min() : null;
    }

    /// <summary>
    /// Despite the Get prefix, this action returns nothing. It only puts a banking-closed
    /// calculation event for the entity and day on the automation queue, so the calculation itself
    /// runs later, outside this request.
    /// </summary>
    [Route("Api/Entity/{entityId}/Financial/Banking/GetBankingCloseQueueEvent")]
    public void GetBankingCloseQueueEvent([FromUri] long entityId, [FromUri] DateTime businessDate)
    {
        var message = new MobileEventMessage
        {
            EntityId = (int)entityId,
            BusinessDay = businessDate,
            EventDrivenType = (short)EventDriven.BankingClosedCalculation
        };
        MessageUtility.Send(message, MxQueueType.Automation, (int)AutomationMessageTypes.Generic);
    }
        

    /// <summary>
    /// The caller must hold the change-fund access task. Actions without a Permission attribute
    /// here carry only whatever checks the base controller applies.
    /// </summary>
    [Permission(new[] { Task.Financial_ChangeFund_Can_Access })]
    [Route("Api/Entity/{entityId}/Financial/Banking")]
    public Banking GetBankingByEntityAndDate([FromUri] long entityId, [FromUri] DateTime businessDate)
    {
        var result = _bankingQueryService.GetBankingByEntityAndDate(entityId, businessDate);
        return _mapper.Map<Banking>(result);
    }
        

    /// <summary>
    /// This action and the next two share the dispatch access task, so the list, history and submit
    /// steps of dispatch are all gated alike.
    /// </summary>
    [Permission(new[] { Task.Financial_Dispatch_CanAccess })]
    [Route("Api/Entity/{entityId}/Financial/DepositsDispatch")]
    public IEnumerable<BankingDepositForDispatch> GetBankingDepositsEligibleToBeDispatched([FromUri] long entityId, [FromUri] DateTime cutoffDate)
    {
        var result = _bankingQueryService.GetBankingDepositsEligibleToBeDispatched(entityId, cutoffDate);
        return _mapper.Map<IEnumerable<BankingDepositForDispatch>>(result);
    }

    [Permission(new[] { Task.Financial_Dispatch_CanAccess })]
    [Route("Api/Entity/{entityId}/Financial/DepositsDispatchHistory")]
    public IEnumerable<BankingDepositDispatched> GetBankingDepositsWithDispatches([FromUri] long entityId, [FromUri] DateTime businessDay)
    {
        var result = _bankingQueryService.GetBankingDepositsWithDispatches(entityId, businessDay);
        return _mapper.Map<IEnumerable<BankingDepositDispatched>>(result);
    }

    [Permission(new[] { Task.Financial_Dispatch_CanAccess })]
    [Route("Financial/Api/Banking")]
    [HttpPut]
    public bool PutBankingDeposit([FromBody] IEnumerable<BankingDepositForDispatch> request)
    {
        var dispatchRequest = _mapper.Map<IEnumerable<FinancialRequests.BankingDepositForDispatchRequest>>(request);
        return _bankingQueryService.ProcessDispatch(dispatchRequest);
    }
}
