/*
 * Serves the finalize-day part of cash management. It loads and recalculates the banking close for
 * an entity and banking date, returns the linked amount groups and the cashier deposit summary,
 * runs the pre-authorization checks, and saves the close as a draft or as authorized. Every action
 * requires the cash management access permission. Reads go through the banking close query
 * service, recalculations and saves go through the command services, and AutoMapper turns the
 * service results into API models. Validation and authorization are separate calls:
 * PostAuthorizeDay does not run the checks in GetValidationForAuthorization itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using AutoMapper;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Financial.Services.Contracts.CommandServices;
using Brinofen.Financial.Services.Contracts.QueryServices;
using Brinofen.Legacy.Services.Contracts.QueryServices;
using Brinofen.Services.Shared.Contracts.Services;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Financial.Api.Models;
using Brinofen.Web.UI.Config;
using Brinofen.Web.UI.Config.Translations;
using Brinofen.Web.UI.Config.WebApi;
using Task = Brinofen.Web.UI.Areas.Core.Api.Models.Task;
using ConfigurationType = Brinofen.Web.UI.Areas.Core.Api.Models.ConfigurationType;
using BankingCloseRequest = Brinofen.Financial.Services.Contracts.Requests.BankingCloseRequest;
using BankingCloseResponse = Brinofen.Financial.Services.Contracts.Responses.BankingCloseResponse;
using WorkflowResponse = Brinofen.Financial.Services.Contracts.Responses.WorkflowResponse;
using BasicUserRequest = Brinofen.Administration.Services.Contracts.Requests.BasicUserRequest;
using ConfigurationEnum = Brinofen.Services.Shared.Contracts.Enums.ConfigurationEnum;

namespace Brinofen.Web.UI.Areas.Financial.Api
{
    public class FinalizeDayController : RESTController
    {
        private readonly IMapper _mapper;
        private readonly IAuthenticationService _authenticationService;
        private readonly IBankingCloseQueryService _bankingCloseQueryService;
        private readonly IBankingCloseCommandService _bankingCloseCommandService;
        private readonly IConfigurationService _configurationService;
        private readonly IBankingDepositCommandService _bankingDepositCommandService;
        private readonly ITranslationService _translationService;
        private readonly IReportingService _reportingService;
        private readonly IWorkflowQueryService _workflowQueryService;
        /// <summary>
        /// Localized message set for the current user's culture. It is filled once in the
        /// constructor and each validation helper reads its error text from it.
        /// </summary>
        private L10N l10n;
                                                
        public FinalizeDayController(IMapper mapper, IAuthenticationService authenticationService, IUserAuthenticationQueryService userAuthService, IBankingCloseQueryService bankingCloseQueryService, IBankingCloseCommandService bankingCloseCommandService, IConfigurationService configurationService, IBankingDepositCommandService bankingDepositCommandService, ITranslationService translationService, IReportingService reportingService, IWorkflowQueryService workflowQueryService) : base(userAuthService)
        {
            _mapper = mapper;
            _authenticationService = authenticationService;
            _bankingCloseQueryService = bankingCloseQueryService;
            _bankingCloseCommandService = bankingCloseCommandService;
            _configurationService = configurationService;
            _bankingDepositCommandService = bankingDepositCommandService;
            _translationService = translationService;
            _reportingService = reportingService;
            _workflowQueryService = workflowQueryService;
            // This is resolved at construction, so the authenticated user must already be
            // available when the controller is created. Messages then follow that user's culture
            // for the whole controller instance.
            l10n = _translationService.Translate<L10N>(_authenticationService.User.Culture);
        }

        /// <summary>
        /// Returns the close for the entity and banking date with the third-party tax, the
        /// net-sales flag and the net tax filled in. It returns null when nothing maps from the
        /// service response.
        /// </summary>
        [Permission(Task.Financial_CashManagement_CanAccess)]
        [Route("Api/Financial/FinalizeDay/GetFinalizeDay")]
        public BankingClose GetFinalizeDay([FromUri] long entityId, [FromUri] DateTime bankingDate)
        {
            // The close comes from UpdateAndGetBankingClose rather than a plain read. The
            // third-party tax and the net-sales flag are fetched separately and copied onto the
            // mapped model only when it is not null.
            BankingCloseResponse bankingCloseResponse = _bankingCloseQueryService.UpdateAndGetBankingClose(entityId, bankingDate);
            BankingClose bankingClose = _mapper.Map<BankingClose>(bankingCloseResponse);
            decimal thirdpartytax = _bankingCloseQueryService.GetThirdPartyTax(entityId, bankingDate);
            // The net-sales setting is read with 0 as the second argument, whereas the workflow
            // settings further down pass the entity id. The value is converted to bool.
            bool isNetSales = _configurationService.GetConfiguration(ConfigurationEnum.NetSalesConfigurationAdvanced,0).As<bool>();

            if (bankingClose != null)
            {
                bankingClose.CalculateNetSalesPlusTax = isNetSales;
                bankingClose.ThirdPartyTax = thirdpartytax;
            }

            // A missing close is returned as null before any net tax is computed.
            if (bankingClose == null)
                return bankingClose;

            // NetTax is reset to zero first, so it stays 0 when Tax has no value.
            bankingClose.NetTax = decimal.Zero;

            if (bankingClose.Tax.HasValue)
            {
                // NetTax is the close's tax minus the third-party tax fetched above. For example,
                // Tax 120.00 and ThirdPartyTax 20.00 give NetTax 100.00, and a third-party tax
                // larger than the tax gives a negative value.
                bankingClose.NetTax = (decimal)bankingClose.Tax.Value - bankingClose.ThirdPartyTax;
            }

            return bankingClose;
        }

        /// <summary>
        /// Recalculates the close amounts unless the day is already authorised, then returns the
        /// financial linked groups for the given close id. It shares its route template with the
        /// two actions below, so the query parameters sent decide which action Web API selects.
        /// bankingCloseId must be supplied, because its Value is read unconditionally and throws
        /// InvalidOperationException when null.
        /// </summary>
        [Permission(Task.Financial_CashManagement_CanAccess)]
        [Route("Financial/Api/FinalizeDay")]
        public IEnumerable<FinancialLinkedGroup> GetConfigurableGroupsForFinalizeDay([FromUri] long entityId, [FromUri] DateTime bankingDate, [FromUri] long? bankingCloseId)
        {
            BankingCloseResponse bankingCloseResponse = _bankingCloseQueryService.GetBankingClose(entityId, bankingDate);

            // Amounts are only recalculated for an unauthorised close, so an authorised day keeps
            // the figures it already holds.
            if (!_mapper.Map<BankingClose>(bankingCloseResponse).Authorised)
            {
                // Any settlement data process method other than an empty string, including null
                // under the string inequality operator, selects the business-day recalculation. An
                // empty setting uses the standard recalculation.
                if (_authenticationService.User.MobileSettings.GetConfiguration(ConfigurationType.CashManagement_SettlementDataProcessMethod) != String.Empty)
                {
                    _bankingCloseCommandService.UpdateBankingCloseAmountsByBusinessDay(entityId, bankingCloseId.Value, bankingDate);
                }
                else
                {
                    _bankingCloseCommandService.UpdateBankingCloseAmounts(entityId, bankingCloseId.Value, bankingDate);
                }
            }

            // The groups are read by bankingCloseId, not from the close loaded above by entity and
            // date.
            var result = _bankingCloseQueryService.GetFinancialLinkedGroupsForBankingClose(entityId, bankingCloseId.Value);

            return _mapper.Map<IEnumerable<FinancialLinkedGroup>>(result);
        }

        /// <summary>
        /// Returns the linked groups for a daily summary by entity and business date, with no
        /// recalculation. On the shared route it is the action matched by the businessDate
        /// parameter.
        /// </summary>
        [Permission(Task.Financial_CashManagement_CanAccess)]
        [Route("Financial/Api/FinalizeDay")]
        public IEnumerable<FinancialLinkedGroup> GetConfigurableGroupsForDailySummary([FromUri] long entityId, [FromUri] DateTime businessDate)
        {
            var result = _bankingCloseQueryService.GetFinancialLinkedGroupsForDailySummary(entityId, businessDate);

            return _mapper.Map<IEnumerable<FinancialLinkedGroup>>(result);
        }

        /// <summary>
        /// Returns the forecast-versus-net-sales tolerance as a decimal. Like the net-sales flag,
        /// it is read with 0 as the second argument rather than the entity id.
        /// </summary>
        [Permission(Task.Financial_CashManagement_CanAccess)]
        [Route("Financial/Api/FinalizeDay")]
        public decimal GetForecastVsNetSalesTolerance([FromUri] long entityId)
        {
            return _configurationService.GetConfiguration(ConfigurationEnum.FinalizeFinalizedayConfigurableTolerance,0).As<decimal>();
        }

        /// <summary>
        /// Stores the close as a draft without authorizing it, recording the signed-in user mapped
        /// to a BasicUserRequest.
        /// </summary>
        [Permission(Task.Financial_CashManagement_CanAccess)]
        [Route("Api/Financial/FinalizeDay/PostSaveDraft")]
        public void PostSaveDraft([FromBody] BankingClose bankingClose)
        {
            BankingCloseRequest bankingCloseRequest = _mapper.Map<BankingCloseRequest>(bankingClose);
            BasicUserRequest user = _mapper.Map<BasicUserRequest>(_authenticationService.User);
            _bankingCloseCommandService.SaveDraft(bankingCloseRequest, user);
        }

        /// <summary>
        /// Builds the cashier deposit summary for the day. The expected deposit amount of each
        /// matching summary row is replaced with the figure CreateBanking produces for that
        /// deposit.
        /// </summary>
        [Permission(Task.Financial_CashManagement_CanAccess)]
        [Route("Api/Financial/FinalizeDay/GetCashierSummary")]
        public IEnumerable<CashDeposit> GetCashierSummary([FromUri] long entityId, [FromUri] DateTime bankingDate)
        {
            // Rows of banking type "Rebank" are dropped, so their expected deposits never
            // overwrite the summary. CreateBanking is called here, but the Where filter is
            // deferred and runs as the loop enumerates.
            var openCashiers = _bankingDepositCommandService.CreateBanking(entityId, bankingDate).Where(x => x.BankingType != "Rebank");
            var summary = _bankingCloseQueryService.GetCashierSummary(entityId, bankingDate);
            var result = _mapper.Map<IEnumerable<CashDeposit>>(summary);

            foreach (var cashierClose in openCashiers)
            {
                // Summary rows are matched by TransactionCashDepositId, and SingleOrDefault throws
                // if two rows share the id. Summary rows with no matching cashier keep the amount
                // mapped from the query.
                var cashSummary = result.Where(x => x.TransactionCashDepositId == cashierClose.TransactionCashDepositId).SingleOrDefault();

                // Only an authorized cashier (Authorized equal to 1) shows its expected deposit.
                // For example, an expected deposit of 250.00 appears as 250.00 when authorized and
                // as 0.00 otherwise.
                if (cashSummary.Authorized == 1)
                {
                    cashSummary.ExpectedDepositAmount = cashierClose.ExpectedDeposit;
                }
                else
                {
                    cashSummary.ExpectedDepositAmount = 0.0M;
                }
            }
            return result;
        }

        /// <summary>
        /// Runs every pre-authorization check for the day and returns one invalid entry per failed
        /// check, so an empty list means all checks passed. A failure does not stop the remaining
        /// checks, and entries appear in the order the checks are called.
        /// </summary>
        [Permission(Task.Financial_CashManagement_CanAccess)]
        [Route("Api/Financial/FinalizeDay/GetValidationForAuthorization")]
        public IEnumerable<BankingCloseValidationResponse> GetValidationForAuthorization([FromUri] long entityId, [FromUri] DateTime bankingDate)
        {
            List<BankingCloseValidationResponse> results = new List<BankingCloseValidationResponse>();

            ValidateCashiersAreNotOpen(entityId, bankingDate, results);
            ValidateCashiersAreAuthorized(entityId, bankingDate, results);
            ValidatePaidInOutsHaveCategories(entityId, bankingDate, results);
            ValidatePaidInOutsHaveDescription(entityId, bankingDate, results);
            ValidatePaidInOutsHaveCashiers(entityId, bankingDate, results);
            ValidateDepositAmountsMatchExpected(entityId, bankingDate, results);
            ValidateChangeFundIsAuthorized(entityId, bankingDate, results);
            ValidateTBCOutsideSalesHaveBeenLinkedToCustomers(entityId, bankingDate, results);
            ValidateCollectedSalesHaveBeenLinkedToCustomers(entityId, bankingDate, results);
            ValidateDayIsNotAlreadyAuthorized(entityId, bankingDate, results);
            // This is the only check with a side effect. Calling the validation endpoint can
            // remove refunds even when other checks fail.
            ValidateNoRefundTBCsExist(entityId, bankingDate, results);
            ValidateWorkflowInstance(entityId, bankingDate, results);

            return results;
        }

        /// <summary>
        /// Saves and authorizes the close in one command call and returns whether that succeeded.
        /// The daily sales notification is generated only after a successful authorization, using
        /// the close id from the request and the signed-in user's id and name.
        /// </summary>
        [Permission(Task.Financial_CashManagement_CanAccess)]
        [Route("Api/Financial/FinalizeDay/PostAuthorizeDay")]
        public bool PostAuthorizeDay([FromBody] BankingClose bankingClose)
        {
            var bankingCloseRequest = _mapper.Map<BankingCloseRequest>(bankingClose);
            var user = _mapper.Map<BasicUserRequest>(_authenticationService.User);

            var result = _bankingCloseCommandService.SaveAndAuthorize(bankingCloseRequest, user);

            if (result)
            {
                // user.Id.Value requires the mapped user to have an id. A null id throws after the
                // close has already been saved and authorized, so no notification is generated.
                _reportingService.GenerateDailySalesAutoNotification(bankingCloseRequest.Id, user.Id.Value, user.UserName);
            }

            return result;
        }

        /// <summary>
        /// Each helper below calls the matching query-service check. When it returns false, the
        /// helper appends an entry with IsValid false and the localized message; a passing check
        /// adds nothing.
        /// </summary>
        private void ValidateCashiersAreNotOpen(long entityId, DateTime bankingDate, List<BankingCloseValidationResponse> results)
        {
            if (!_bankingCloseQueryService.ValidateCashiersAreNotOpen(entityId, bankingDate))
            {
                results.Add(new BankingCloseValidationResponse
                {
                    IsValid = false,
                    ErrorMessage = l10n.CashiersAreNotOpenValidationMessage
                });
            }
        }

        private void ValidateCashiersAreAuthorized(long entityId, DateTime bankingDate, List<BankingCloseValidationResponse> results)
        {
            if (!_bankingCloseQueryService.ValidateCashiersAreAuthorized(entityId, bankingDate))
            {
                results.Add(new BankingCloseValidationResponse
                {
                    IsValid = false,
                    ErrorMessage = l10n.CashiersAreAuthorizedValidationMessage
                });
            }
        }

        private void ValidatePaidInOutsHaveCategories(long entityId, DateTime bankingDate, List<BankingCloseValidationResponse> results)
        {
            if (!_bankingCloseQueryService.ValidatePaidInOutsHaveCategories(entityId, bankingDate))
            {
                results.Add(new BankingCloseValidationResponse
                {
                    IsValid = false,
                    ErrorMessage = l10n.PaidInOutsHaveCategoriesValidation
                });
            }
        }

        private void ValidatePaidInOutsHaveDescription(long entityId, DateTime bankingDate, List<BankingCloseValidationResponse> results)
        {
            if (!_bankingCloseQueryService.ValidatePaidInOutsHaveDescription(entityId, bankingDate))
            {
                results.Add(new BankingCloseValidationResponse
                {
                    IsValid = false,
                    ErrorMessage = l10n.PaidInOutshaveDescriptionsValidation
                });
            }
        }

        private void ValidatePaidInOutsHaveCashiers(long entityId, DateTime bankingDate, List<BankingCloseValidationResponse> results)
        {
            if (!_bankingCloseQueryService.ValidatePaidInOutsHaveCashiers(entityId, bankingDate))
            {
                results.Add(new BankingCloseValidationResponse
                {
                    IsValid = false,
                    ErrorMessage = l10n.PaidInOutsHaveCashiersValidation
                });
            }
        }

        private void ValidateDepositAmountsMatchExpected(long entityId, DateTime bankingDate, List<BankingCloseValidationResponse> results)
        {
            if (!_bankingCloseQueryService.ValidateDepositAmountsMatchExpected(entityId, bankingDate))
            {
                results.Add(new BankingCloseValidationResponse
                {
                    IsValid = false,
                    ErrorMessage = l10n.DepositAmountsMatchExpectedValidation
                });
            }
        }

        private void ValidateChangeFundIsAuthorized(long entityId, DateTime bankingDate, List<BankingCloseValidationResponse> results)
        {
            if (!_bankingCloseQueryService.ValidateChangeFundIsAuthorized(entityId, bankingDate))
            {
                results.Add(new BankingCloseValidationResponse
                {
                    IsValid = false,
                    ErrorMessage = l10n.ChangeFundIsAuthorizedValidation
                });
            }
        }

        private void ValidateTBCOutsideSalesHaveBeenLinkedToCustomers(long entityId, DateTime bankingDate, List<BankingCloseValidationResponse> results)
        {
            if (!_bankingCloseQueryService.ValidateTBCOutsideSalesHaveBeenLinkedToCustomers(entityId, bankingDate))
            {
                results.Add(new BankingCloseValidationResponse
                {
                    IsValid = false,
                    ErrorMessage = l10n.TBCOutsideSalesHaveBeenLinkedToCustomersValidation
                });
            }
        }

        private void ValidateCollectedSalesHaveBeenLinkedToCustomers(long entityId, DateTime bankingDate, List<BankingCloseValidationResponse> results)
        {
            if (!_bankingCloseQueryService.ValidateCollectedSalesHaveBeenLinkedToCustomers(entityId, bankingDate))
            {
                results.Add(new BankingCloseValidationResponse
                {
                    IsValid = false,
                    ErrorMessage = l10n.CollectedSalesHaveBeenLinkedToCustomersValidation
                });
            }
        }

        private void ValidateDayIsNotAlreadyAuthorized(long entityId, DateTime bankingDate, List<BankingCloseValidationResponse> results)
        {
            if (!_bankingCloseQueryService.ValidateDayIsNotAlreadyAuthorized(entityId, bankingDate))
            {
                results.Add(new BankingCloseValidationResponse
                {
                    IsValid = false,
                    ErrorMessage = l10n.BusinessDayAlreadyFinalizedValidation
                });
            }
        }

        /// <summary>
        /// Here a true result means no blocking refund TBCs exist, and the removable ones are then
        /// deleted through the query service. A false result adds the refunded-with-payments
        /// message and removes nothing.
        /// </summary>
        private void ValidateNoRefundTBCsExist(long entityId, DateTime bankingDate, List<BankingCloseValidationResponse> results)
        {
            if (_bankingCloseQueryService.ValidateNoRefundTBCsExistThatCannotBeRemoved(entityId, bankingDate))
            {
                _bankingCloseQueryService.RemoveRefundsThatCanBeRemoved(entityId, bankingDate);
            }
            else
            {
                results.Add(new BankingCloseValidationResponse
                {
                    IsValid = false,
                    ErrorMessage = l10n.RefundedTBCWithPaymentsExistsValidation
                });
            }
        }

        /// <summary>
        /// Requires a workflow instance for the date only when UseWorkflow is on for the entity and
        /// finishing without an instance is not allowed. Both settings are read with the entity id,
        /// so they can differ per entity.
        /// </summary>
        private void ValidateWorkflowInstance(long entityId, DateTime bankingDate, List<BankingCloseValidationResponse> results)
        {
            if (!_configurationService.GetConfiguration(ConfigurationEnum.UseWorkflow,entityId).As<bool>())
                return;

            if (_configurationService.GetConfiguration(ConfigurationEnum.AllowFinalizeDayToFinishWithoutWorkflowInstance,entityId).As<bool>())
                return;

            WorkflowResponse workflow = _workflowQueryService.GetInstanceByDate(entityId, bankingDate);

            // A missing workflow or an InstanceID of zero or less counts as having no instance.
            if (workflow == null || workflow.InstanceID <= 0)
            {
                results.Add(new BankingCloseValidationResponse
                {
                    IsValid = false,
                    ErrorMessage = l10n.WorkflowInstanceValidation
                });
            }
        }
    }
}
