/*
 * Web API for change-fund counts and float movements. Reads fetch a float count or the movements
 * for an entity, date and type, and map them to API models. Posting a count maps it to a request
 * and fills in the entity, day, operator, optional clerk and the authenticated manager. It then
 * refuses the post if the stored count is locked or if closing rules fail, and sends the request
 * to one of two save paths depending on the fund type. Each successful save or delete ends by
 * telling ApplicationHub that the change fund for that entity, date and type changed, passing the
 * caller's connection id.
 */
using AutoMapper;
using System;
using System.Collections.Generic;
using System.Web.Http;
using Brinofen.Financial.Services.Contracts.QueryServices;
using Brinofen.Financial.Services.Contracts.CommandServices;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Web.UI.Areas.Financial.Api.Enums;
using Brinofen.Web.UI.Areas.Financial.Api.Models;
using Brinofen.Web.UI.Config.Helpers;
using Brinofen.Web.UI.Config.WebApi;
using FinancialRequests = Brinofen.Financial.Services.Contracts.Requests;
using FinancialEnums = Brinofen.Financial.Services.Contracts.Enums;
using Administrator = Brinofen.Administration.Services.Contracts.Requests;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Web.UI.Config.Translations;
using Task = Brinofen.Web.UI.Areas.Core.Api.Models.Task;

namespace Brinofen.Web.UI.Areas.Financial.Api;

/// <summary>
/// A class-level permission, so every action here needs change-fund access.
/// </summary>
[Permission(new[] { Task.Financial_ChangeFund_Can_Access })]
public class ChangeFundController : RESTController
{
    // Page key used by Translate to load the localisation dictionary that service result keys are
    // looked up in.
    private const string TranslationPageName = "Financial";

    private readonly IMapper _mapper;
    private readonly IAuthenticationService _authenticationService;
    private readonly IBankingFloatCountQueryService _bankingFloatCountQueryService;
    private readonly ITransactionCashCountCommandService _transactionCashCountCommandService;
    private readonly IFloatMovementQueryService _floatMovementQueryService;
    private readonly IFloatMovementCommandService _floatMovementCommandService;
    private readonly ITranslationService _translationService;
    private readonly IEntityTimeQueryService _entityTimeQueryService;
    private readonly ILocalisationQueryService _localisationQueryService;

    public ChangeFundController(
        IMapper mapper,
        IAuthenticationService authenticationService,
        IBankingFloatCountQueryService bankingFloatCountQueryService,
        IUserAuthenticationQueryService userAuthService,
        ITransactionCashCountCommandService transactionCashCountCommandService,
        IFloatMovementQueryService floatMovementQueryService,
        IBankingCloseQueryService bankingCloseService,
        IFloatMovementCommandService floatMovementCommandService,
        IEntityTimeQueryService entityTimeQueryService,
        ITranslationService translationService,
        ILocalisationQueryService localisationQueryService) : base(userAuthService)
    {
        _mapper = mapper;
        _authenticationService = authenticationService;
        _bankingFloatCountQueryService = bankingFloatCountQueryService;
        _transactionCashCountCommandService = transactionCashCountCommandService;
        _floatMovementQueryService = floatMovementQueryService;
        _floatMovementCommandService = floatMovementCommandService;
        _translationService = translationService;
        _entityTimeQueryService = entityTimeQueryService;
        _localisationQueryService = localisationQueryService;
    }

    [Route("Api/Entity/{entityId}/Financial/BankingFloatCount")]
    public ChangeFundCount GetByEntityAndDateAndType([FromUri] long entityId, [FromUri] string floatDate, [FromUri] ChangeFundType type)
    {
        // A float date that does not parse falls back to the server's current time. Date then
        // strips the time, so the lookup always uses midnight of that day.
        var date = DateHelper.AsDateTime(floatDate) ?? DateTime.Now;
        var result = _bankingFloatCountQueryService.GetByEntityAndDateAndType(entityId, date.Date, type);
        return _mapper.Map<ChangeFundCount>(result);
    }

    [Route("Api/Entity/{entityId}/Financial/ChangeFund")]
    public string PostChangeFund([FromUri] long entityId, [FromBody] ChangeFundCount bankingFloatCount, 
        [FromUri] long operatorId, [FromUri] string clerk = "", [FromUri] string connectionId = "")
    {
        // Stays empty for cash-management and petties saves, because only the opening, changeover
        // and closing path produces a message.
        var message = "";
        var request = _mapper.Map<FinancialRequests.ChangeFundRequest>(bankingFloatCount);
        var user = _authenticationService.User;
        // The business day and entity always come from the posted date and the route, overriding
        // whatever the mapping set.
        request.TransactionCashCount.BusinessDay = bankingFloatCount.FloatDate;
        request.TransactionCashCount.EntityId = entityId;
        // An empty clerk, which is the default, keeps whatever ClerkName the mapping produced.
        if (clerk != "")
        {
            request.TransactionCashCount.ClerkName = clerk;
        }
        request.TransactionCashCount.UserId = operatorId;

        // The manager is the authenticated user, kept separate from the operator id passed in the
        // query string.
        request.Manager = _mapper.Map<Administrator.BasicUserRequest>(user);

        var translation = _translationService.Translate<L10N>(user.Culture);

        // Checks the lock before any save, so an authorised count is never overwritten.
        if (_bankingFloatCountQueryService.GetByEntityAndDateAndType(entityId, bankingFloatCount.FloatDate, bankingFloatCount.ChangeFundType).Locked)
        {
            throw new PreconditionFailedException(translation.ChangeFundIsAlreadyAuthorized);
        }

        // Cash-management and petties counts are saved as received deposits and skip the closing
        // checks below.
        if (bankingFloatCount.ChangeFundType == FinancialEnums.ChangeFundType.CashManagement || bankingFloatCount.ChangeFundType == FinancialEnums.ChangeFundType.Petties)
        {
            _transactionCashCountCommandService.SaveOrUpdateChangeFundReceivedDeposits(request);
        }
        else
        {
            if (bankingFloatCount.ChangeFundType == FinancialEnums.ChangeFundType.Closing)
            {
                // A zero closing count is rejected only when a balance is expected. A total of 0
                // against an expected 150 throws, while 0 against 0 passes.
                if (bankingFloatCount.TransactionCashCount.TotalCount == 0M && bankingFloatCount.TransactionCashCount.ExpectedBalance != 0M)
                {
                    throw new PreconditionFailedException(translation.ClosingCountIsZeroWarning);
                }

                // Any non-zero variance, such as -2.50, needs a comment before the closing count
                // is saved.
                if (bankingFloatCount.TransactionCashCount.Variance != 0 && string.IsNullOrEmpty(bankingFloatCount.Comments))
                {
                    throw new PreconditionFailedException(translation.ClosingCountCommentsRequired);
                }
            }

            // The service returns a key, which Translate turns into the user's language, or
            // returns unchanged if no entry exists.
            var result = _transactionCashCountCommandService.SaveOrUpdateChangeFundOpeningChangeoverClosing(request);
            message = Translate(result);
        }

        // Reached only when no exception has been thrown above, so listeners are notified only
        // after a successful save.
        ApplicationHub.ChangeFundAuthorized(entityId, connectionId, bankingFloatCount.FloatDate, bankingFloatCount.ChangeFundType);

        return message;
    }

    [Route("Api/Entity/{entityId}/Financial/FloatMovement")]
    public IEnumerable<FloatMovement> GetFloatMovementByEntityDateType([FromUri] long entityId, [FromUri] DateTime calendarDate, [FromUri] ChangeFundType floatMovementType)
    {
        var result = _floatMovementQueryService.GetFloatMovementByEntityDateType(entityId, calendarDate, floatMovementType);
        return _mapper.Map<IEnumerable<FloatMovement>>(result);
    }
    
    [Route("Api/Entity/{entityId}/Financial/FloatMovement/{floatMovementId}")]
    public void DeleteMarkFloatMovementsAsDeleted([FromUri] long entityId, [FromUri] long floatMovementId, [FromUri] string connectionId = "")
    {
        // The deletion is stamped with the store's local time for the entity, with the
        // authenticated user recorded as manager.
        var storeTime = _entityTimeQueryService.GetCurrentStoreTime(entityId);
        var manager = _mapper.Map<Administrator.BasicUserRequest>(_authenticationService.User);
        var request = new FinancialRequests.FloatMovementRequest
        {
            Id = floatMovementId,
            EntityId = entityId,
            Manager = manager,
            StoreTimestamp = storeTime
        };

        // The date and type for the notification come from the movement the service returns,
        // because the request carries only the id.
        var floatMovement = _floatMovementCommandService.MarkAsDeleted(request);
        ApplicationHub.ChangeFundAuthorized(entityId, connectionId, floatMovement.FloatMovementDate, floatMovement.FloatMovementType);
    }

    // Looks the key up in the Financial page translations for the user's culture. A key with no
    // entry comes back as itself, so the client sees the raw key instead of getting an error.
    private string Translate(string key)
    {
        var user = _authenticationService.User;
        var translations = _localisationQueryService.GetPageTranslation(TranslationPageName, user.Culture);
        return translations.ContainsKey(key) ? translations[key] : key;
    }
}
