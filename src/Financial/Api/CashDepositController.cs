/*
 * Web API endpoints for cashier settlement: listing cashiers with their deposits, reading a cash
 * count and its summary, updating deposit amounts, and releasing or authorising a deposit. Reads
 * go through the deposit or cash-count query services and are mapped to API models. Writes are
 * mapped to request contracts and sent to the deposit command service. The acting user id is taken
 * from the query string rather than from the authenticated user. The only value read from the
 * authenticated user is the large-variance threshold, which comes from that user's mobile
 * settings.
 */
using AutoMapper;
using System;
using System.Collections.Generic;
using System.Web.Http;
using Brinofen.Financial.Services.Contracts.QueryServices;
using Brinofen.Financial.Services.Contracts.CommandServices;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Web.UI.Areas.Financial.Api.Models;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Web.UI.Config.WebApi;
using FinancialRequests = Brinofen.Financial.Services.Contracts.Requests;
using Task = Brinofen.Web.UI.Areas.Core.Api.Models.Task;

namespace Brinofen.Web.UI.Areas.Financial.Api;

public class CashDepositController : RESTController
{
    /// <summary>
    /// Maps deposit, cash-count and KPI results into API models, and maps posted models back into
    /// service requests.
    /// </summary>
    private readonly IMapper _mapper;
    /// <summary>
    /// Supplies the current user, whose mobile settings provide the cash-up variance threshold.
    /// </summary>
    private readonly IAuthenticationService _authenticationService;
    private readonly ITransactionCashDepositQueryService _transactionCashDepositQueryService;
    private readonly ITransactionCashCountQueryService _transactionCashCountQueryService;
    private readonly ITransactionCashDepositCommandService _transactionCashDepositCommandService;
    private readonly ITransactionCashCountCommandService _transactionCashCountCommandService;
    private readonly ITransactionPettyCashCommandService _transactionPettyCashCommandService;

    public CashDepositController(
        IMapper mapper,
        IAuthenticationService authenticationService,
        IUserAuthenticationQueryService userAuthService,    
        ITransactionCashDepositQueryService transactionCashDepositQueryService,
        ITransactionCashCountQueryService transactionCashCountQueryService,
        ITransactionCashDepositCommandService transactionCashDepositCommandService,
        ITransactionCashCountCommandService transactionCashCountCommandService,
        ITransactionPettyCashCommandService transactionPettyCashCommandService) 
        : base(userAuthService)
    {
        _mapper = mapper;
        _authenticationService = authenticationService;
        _transactionCashDepositQueryService = transactionCashDepositQueryService;
        _transactionCashDepositCommandService = transactionCashDepositCommandService;
        _transactionCashCountQueryService = transactionCashCountQueryService;
        _transactionCashCountCommandService = transactionCashCountCommandService;
        _transactionPettyCashCommandService = transactionPettyCashCommandService;
    }

    /// <summary>
    /// Three separate Permission attributes, each naming one task. Whether a caller needs any one
    /// of them or all of them depends on how the Permission attribute handles multiple instances.
    /// </summary>
    [Permission(new[] { Task.Financial_ChangeFund_Can_Access })]
    [Permission(new[] { Task.Financial_CashierSettlement_CanAccess })]
    [Permission(new[] { Task.Financial_PaidInOut_CanAccess })]
    [Route("Api/Entity/{entityId}/Financial/CashDeposit")]
    public IEnumerable<CashDeposit> GetCashiers([FromUri] long entityId, [FromUri] DateTime businessDate)
    {
        var result = _transactionCashDepositQueryService.GetCashiers(entityId, businessDate);
        return _mapper.Map<IEnumerable<CashDeposit>>(result);
    }

    [Permission(new[] { Task.Financial_CashierSettlement_CanAccess })]
    [Route("Api/Financial/CashierSettlement/GetAllCashiers")]
    public IEnumerable<CashDeposit> GetAllCashiers([FromUri] long entityId, [FromUri] DateTime businessDate)
    {
        var result = _transactionCashDepositQueryService.GetOpenAndCloseCashiers(entityId, businessDate);
        return _mapper.Map<IEnumerable<CashDeposit>>(result);
    }

    [Permission(new[] { Task.Financial_CashierSettlement_CanAccess })]
    [Route("Api/Financial/CashierSettlement/GetCashCountById")]
    public TransactionCashCount GetCashCountById([FromUri] long transactionCashCountId)
    {
        var result = _transactionCashCountQueryService.GetById(transactionCashCountId);
        return _mapper.Map<TransactionCashCount>(result);
    }

    [Permission(new[] { Task.Financial_CashierSettlement_CanAccess })]
    [Route("Api/Financial/CashierSettlement/GetCashierSummary")]
    public IEnumerable<FinancialLinkedGroup> GetCashierSummary([FromUri] long transactionCashCountId)
    {
        var result = _transactionCashDepositQueryService.GetCashierSummary(transactionCashCountId);
        return _mapper.Map<IEnumerable<FinancialLinkedGroup>>(result);
    }

    [Permission(new[] { Task.Financial_CashierSettlement_CanAccess })]
    [Route("Api/Financial/CashierSettlement/PostReleaseCashier")]
    public void PostReleaseCashier([FromUri] long transactionCashDepositId, [FromUri] long userId)
    {
        _transactionCashDepositCommandService.ReleaseCashDeposit(transactionCashDepositId, userId);
    }

    [Permission(new[] { Task.Financial_CashierSettlement_CanAccess })]
    [Route("Api/Financial/CashierSettlement/PostUpdateCashDeposit")]
    public bool PostUpdateCashDeposit([FromBody] CashDeposit cashDeposit, [FromUri] long userId)
    {
        var transactionRequest = _mapper.Map<FinancialRequests.CashDepositRequest>(cashDeposit);
        var financialLinkedGroupRequest = _mapper.Map<IEnumerable<FinancialRequests.FinancialLinkedGroupRequest>>(cashDeposit.FinancialGroupIdList);
        return _transactionCashDepositCommandService.UpdateCashDepositAmounts(transactionRequest, financialLinkedGroupRequest, userId);
    }

    [Permission(new[] { Task.Financial_CashierSettlement_CanAccess })]
    [Route("Api/Financial/CashierSettlement/PostAuthorizeCashier")]
    public void PostAuthorizeCashier([FromUri] long transactionCashDepositId, [FromUri] long userId)
    {
        _transactionCashDepositCommandService.AuthorizeCashDeposit(transactionCashDepositId, userId);
    }
        
    [Permission(new[] { Task.Financial_ChangeFund_Can_Access })]
    [Route("Api/Entity/{entityId}/Financial/GetCashierSettlementKPIs")]
    public IEnumerable<CashierSettlementKPI> GetCashierSettlementKPIs([FromUri] long entityId, [FromUri] long clerkId, [FromUri] DateTime businessDay, [FromUri] int shiftNumber)
    {
        var result = _transactionCashDepositQueryService.GetCashierSettlementKPIs(entityId, clerkId, businessDay, shiftNumber);
        return _mapper.Map<IEnumerable<CashierSettlementKPI>>(result);
    }

    [Route("Api/Entity/{entityId}/Financial/GetCashUpLargeVarianceThreshold")]
    public decimal GetCashUpLargeVarianceThreshold([FromUri] long entityId)
    {
        // Reads the threshold as a decimal from the authenticated user's mobile configuration,
        // under the cash-up large-variance key.
        return _authenticationService.User.MobileSettings.GetConfiguration<decimal>(ConfigurationType.CashUp_LargeVarianceThreshold);
    }
}
