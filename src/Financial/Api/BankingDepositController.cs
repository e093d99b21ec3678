/*
 * Exposes Web API endpoints for the banking deposits of an entity on a banking date: reading smart
 * and non-smart deposit records, saving or replacing them, saving and deleting ACH details, and
 * checking whether a deposit may be authorized. Each write endpoint maps the web model to a
 * service request with AutoMapper and hands it to the deposit command service, which returns the
 * result. The validation endpoint runs a fixed sequence of private checks against the banking
 * close query service, and each check appends a localized failure to one shared list. Messages
 * come from a translation object resolved once in the constructor from the signed-in user's
 * culture.
 */
using AutoMapper;
using Brinofen.Administration.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.CommandServices;
using Brinofen.Financial.Services.Contracts.QueryServices;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Services.Shared.Auditing.Interfaces;
using Brinofen.Services.Shared.Contracts.Services;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Financial.Api.Models;
using Brinofen.Web.UI.Config.Translations;
using Brinofen.Web.UI.Config.WebApi;
using System;
using System.Collections.Generic;
using System.Web.Http;
using L10N = Brinofen.Web.UI.Areas.Financial.Api.Models.L10N;

namespace Brinofen.Web.UI.Areas.Financial.Api
{
    /// <summary>
    /// Every action carries the same cash management access permission, so callers need that task
    /// whichever endpoint they hit.
    /// </summary>
    public class BankingDepositController : RESTController
    {
        private readonly IMapper _mapper;
        private readonly IAuthenticationService _authenticationService;
        private readonly IBankingCloseQueryService _bankingCloseQueryService;
        private readonly IBankingCloseCommandService _bankingCloseCommandService;
        private readonly IConfigurationService _configurationService;
        private readonly IBankingDepositCommandService _bankingDepositCommandService;
        private readonly ITranslationService _translationService;
        /// <summary>
        /// Holds the validation message texts in the signed-in user's language; the validation
        /// helpers read it for every failure they add.
        /// </summary>
        private L10N l10n;

        public BankingDepositController(
            IMapper mapper,
            IAuthenticationService authenticationService,
            IUserAuthenticationQueryService userAuthService,
            IBankingCloseQueryService bankingCloseQueryService,
            IBankingCloseCommandService bankingCloseCommandService,
            IConfigurationService configurationService,
            IBankingDepositCommandService bankingDepositCommandService,
            ITranslationService translationService
        ) : base(userAuthService, "")
        {
            _mapper = mapper;
            _authenticationService = authenticationService;
            _bankingCloseQueryService = bankingCloseQueryService;
            _bankingCloseCommandService = bankingCloseCommandService;
            _configurationService = configurationService;
            _bankingDepositCommandService = bankingDepositCommandService;
            _translationService = translationService;
            // Runs at construction, so an authenticated user with a culture must already be
            // available when the controller is created; messages stay in that culture for the life
            // of the instance.
            l10n = _translationService.Translate<L10N>(_authenticationService.User.Culture);
        }

        [Permission(Core.Api.Models.Task.Financial_CashManagement_CanAccess)]
        [Route("Api/Financial/Deposits/GetSmartAndNonSmartRecords")]
        public SmartAndNonSmartBankingDeposit GetSmartAndNonSmartRecords([FromUri] long entityId, [FromUri] DateTime bankingDate)
        {
            // The date is passed through unchanged, so the service decides how the time part of
            // the banking date is treated.
            var response = _bankingDepositCommandService.GetSmartAndNonSmartRecords(entityId, bankingDate);
            return _mapper.Map<SmartAndNonSmartBankingDeposit>(response);
        }

        [Permission(Core.Api.Models.Task.Financial_CashManagement_CanAccess)]
        [Route("Api/Financial/Deposits/PostSmartAndNonSmartSafeBankingDeposit")]
        public bool PostBankingDeposit([FromBody] SmartAndNonSmartBankingDeposit request, [FromUri] long userId)
        {
            var req = _mapper.Map<Brinofen.Financial.Services.Contracts.Requests.SmartAndNonSmartSafeRequest>(request);

            // The user on the request is taken from the authenticated session, not from the posted
            // body, so a client cannot record the deposit under another user.
            var user = _authenticationService.User;
            req.User = _mapper.Map<BasicUserRequest>(user);

            return _bankingDepositCommandService.SaveOrUpdate(req);
        }

        [Permission(Core.Api.Models.Task.Financial_CashManagement_CanAccess)]
        [Route("Api/Financial/Deposits/PostSmartAndNonSmartSafeBankingDepositReplace")]
        public bool PostBankingDepositReplace([FromBody] SmartAndNonSmartBankingDeposit request)
        
        {
            var req = _mapper.Map<Brinofen.Financial.Services.Contracts.Requests.SmartAndNonSmartSafeRequest>(request);
            var user = _authenticationService.User;
            req.User = _mapper.Map<BasicUserRequest>(user);

            // Uses the same mapping and user stamping as the save endpoint but calls Replace
            // instead of SaveOrUpdate; the service's boolean is returned to the caller as is.
            return _bankingDepositCommandService.Replace(req);
        }

        [Permission(Core.Api.Models.Task.Financial_CashManagement_CanAccess)]
        [Route("Api/Financial/Deposits/PostAchDetail")]
        public long PostAchDetail([FromBody] Models.AchDetail request)
        {
            // The mapped request goes straight to the service, and the long it returns (the saved
            // ACH detail's key from the service) is the response body.
            var req = _mapper.Map <Brinofen.Financial.Services.Contracts.Responses.AchDetailRequest>(request);

            return _bankingDepositCommandService.SaveOrUpdateAchDetail(req);
        }

        [Permission(Core.Api.Models.Task.Financial_CashManagement_CanAccess)]
        [Route("Api/Financial/Deposits/DeleteAchDetail")]
        public bool DeleteAchDetail(long id, long bankingId)
        {
            // Both the detail id and the banking id are passed through, so the service can tie the
            // deletion to one banking record.
            return _bankingDepositCommandService.DeleteAchDetail(id, bankingId);
        }

        [Permission(Core.Api.Models.Task.Financial_CashManagement_CanAccess)]
        [Route("Api/Financial/Deposits/GetValidationForAuthorization")]
        public IEnumerable<BankingCloseValidationResponse> GetValidationForAuthorization(
            [FromUri] long entityId,
            [FromUri] DateTime bankingDate,
            [FromUri] bool isSmartSafe,
            [FromUri] bool forEdit)
        {
            // An empty list means every check passed; each failed check adds one entry with
            // IsValid false, so callers must check for entries rather than a single flag.
            var results = new List<BankingCloseValidationResponse>();

            ValidateCashiersAreNotOpen(entityId, bankingDate, results);
            ValidateCashiersAreAuthorized(entityId, bankingDate, results);
            ValidateDayIsFinalized(entityId, bankingDate, results);

            // The deposit-exists check only applies to smart safes on a new entry. With
            // isSmartSafe true and forEdit false all four checks run; with forEdit true, editing
            // an existing deposit does not fail just because one already exists.
            if (isSmartSafe && !forEdit)
            {
                ValidateBankingDepositExists(entityId, bankingDate, results);
            }

            return results;
        }

        private void ValidateCashiersAreNotOpen(long entityId, DateTime businessDay,
            List<BankingCloseValidationResponse> results)
        {
            // A false result means some cashier is still open, which is what adds the failure.
            var isCashiersClosed = _bankingCloseQueryService.ValidateCashiersAreNotOpen(entityId, businessDay);
            if (!isCashiersClosed)
            {
                results.Add(new BankingCloseValidationResponse
                {
                    IsValid = false,
                    ErrorMessage = l10n.CashiersAreNotOpenValidationMessage
                });
            }
        }

        private void ValidateCashiersAreAuthorized(long entityId, DateTime businessDay,
            List<BankingCloseValidationResponse> results)
        {
            var isCashiersAuthorized = _bankingCloseQueryService.ValidateCashiersAreAuthorized(entityId, businessDay);
            if (!isCashiersAuthorized)
            {
                results.Add(new BankingCloseValidationResponse
                {
                    IsValid = false,
                    ErrorMessage = l10n.CashiersAreAuthorizedValidationMessage
                });
            }
        }

        private void ValidateDayIsFinalized(long entityId, DateTime businessDay,
            List<BankingCloseValidationResponse> results)
        {
            var isDayFinalized = _bankingCloseQueryService.ValidateDayIsFinalized(entityId, businessDay);
            // The sense is the reverse of the two checks above: a true result (the day is already
            // finalized) is the failure case.
            if (isDayFinalized)
            {
                results.Add(new BankingCloseValidationResponse
                {
                    IsValid = false,
                    ErrorMessage = l10n.DayIsFinalizedValidateMessage
                });
            }
        }

        private void ValidateBankingDepositExists(long entityId, DateTime businessDay,
            List<BankingCloseValidationResponse> results)
        {
            var isBankingDepositExist =
                _bankingCloseQueryService.ValidateBankingDepositExists(entityId, businessDay);
            // A deposit already entered for the day is the failure case here, which is why the
            // caller skips this check when editing.
            if (isBankingDepositExist)
            {
                results.Add(new BankingCloseValidationResponse
                {
                    IsValid = false,
                    ErrorMessage = l10n.DepositEnteredForTheDayMessage
                });
            }
        }
    }
}
