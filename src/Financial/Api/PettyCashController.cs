/*
 * Serves the paid-in/out (petty cash) screens. It lists the transactions for one business day,
 * supplies the types, reimbursement departments and subjects used as lookups, returns a
 * transaction's reimbursement link, and saves or deletes transactions. Every action requires the
 * paid-in/out access permission. Reads go through the petty cash query service and are mapped to
 * API models, while writes go through the transaction command service with the acting user's id
 * taken from the signed-in user by CurrentUserId.
 */
using AutoMapper;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Financial.Services.Contracts.CommandServices;
using Brinofen.Financial.Services.Contracts.QueryServices;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Financial.Api.Models;
using Brinofen.Web.UI.Config;
using Brinofen.Web.UI.Config.WebApi;
using System;
using System.Collections.Generic;
using System.Net;
using System.Web.Http;
using Task = Brinofen.Web.UI.Areas.Core.Api.Models.Task;
using ConfigurationType = Brinofen.Web.UI.Areas.Core.Api.Models.ConfigurationType;
using BasicUserRequest = Brinofen.Administration.Services.Contracts.Requests.BasicUserRequest;

namespace Brinofen.Web.UI.Areas.Financial.Api
{
    public class PettyCashController : RESTController
    {
        private readonly IMapper _mapper;
        private readonly IPettyCashQueryService _pettyCashQueryService;
        private readonly ITransactionPettyCashCommandService _pettyCashCommandService;
        private readonly IAuthenticationService _authenticationService;

        public PettyCashController(IMapper mapper, IUserAuthenticationQueryService userAuthService, IPettyCashQueryService pettyCashQueryService, ITransactionPettyCashCommandService pettyCashCommandService, IAuthenticationService authenticationService) : base(userAuthService)
        {
            _mapper = mapper;
            _pettyCashQueryService = pettyCashQueryService;
            _pettyCashCommandService = pettyCashCommandService;
            _authenticationService = authenticationService;
        }

        [Permission(Task.Financial_PaidInOut_CanAccess)]
        [Route("Api/Entity/{entityId}/Financial/PettyCashTransactions")]
        public IEnumerable<PettyCash> GetPettyCashTransactions([FromUri] long entityId, [FromUri] DateTime businessDay)
        {
            // The same business day is passed as both range bounds, so only that day's
            // transactions are requested.
            IEnumerable<TransactionPettyCashResponse> response = _pettyCashQueryService.GetPettyCashTransactions(entityId, businessDay, businessDay);
            return _mapper.Map<IEnumerable<PettyCash>>(response);
        }

        [Permission(Task.Financial_PaidInOut_CanAccess)]
        [Route("Api/Financial/PettyCashReimburseDetails")]
        public PettyCashWithReimburseRequest GetPettyCashReimburseDetails([FromUri] long transactionPettyCashId)
        {
            // Throws 404 Not Found when the transaction has no reimbursement details, instead of
            // returning an empty model.
            PettyCashReimbursementResponse response = _pettyCashQueryService.GetReimburseDetails(transactionPettyCashId);

            if (response == null)
                throw new HttpResponseException(HttpStatusCode.NotFound);

            // Id is the petty cash transaction id from the query string, while ReimburseId is the
            // reimbursement record's own id, so the two values are different keys.
            var request = new PettyCashWithReimburseRequest
            {
                Id = transactionPettyCashId,
                ReimburseId = response.Id,
                DeptId = response.DepartmentId,
                SubjectId = response.SubjectId
            };

            return request;
        }

        /// <summary>
        /// This lookup and the two below take no parameters and return whole lists mapped to API
        /// models.
        /// </summary>
        [Permission(Task.Financial_PaidInOut_CanAccess)]
        [Route("Api/Financial/PettyCashTypes")]
        public IEnumerable<PettyCashType> GetPettyCashTypes()
        {
            var response = _pettyCashQueryService.GetPettyCashTypes();
            return _mapper.Map<IEnumerable<PettyCashType>>(response);
        }

        [Permission(Task.Financial_PaidInOut_CanAccess)]
        [Route("Api/Financial/PettyCashReimburseDepartments")]
        public IEnumerable<PettyCashReimburseDepartment> GetPettyCashReimburseDepartments()
        {
            var response = _pettyCashQueryService.GetPettyCashReimburseDepartments();
            return _mapper.Map<IEnumerable<PettyCashReimburseDepartment>>(response);
        }

        [Permission(Task.Financial_PaidInOut_CanAccess)]
        [Route("Api/Financial/PettyCashReimburseSubjects")]
        public IEnumerable<PettyCashReimburseSubject> GetPettyCashReimburseSubjects()
        {
            var response = _pettyCashQueryService.GetPettyCashReimburseSubjects();
            return _mapper.Map<IEnumerable<PettyCashReimburseSubject>>(response);
        }

        [Permission(Task.Financial_PaidInOut_CanAccess)]
        [Route("Api/Entity/{entityId}/Financial/ReimbursementGLAccountNumber")]
        public string GetReimbursementGLAccountNumber(long entityId)
        {
            // The GL account number comes from the signed-in user's mobile settings rather than
            // from a service lookup.
            return _authenticationService.User.MobileSettings.GetConfiguration(ConfigurationType.PettyCash_ReimbursementGLAccountNumber);
        }

        [Permission(Task.Financial_PaidInOut_CanAccess)]
        [Route("Api/Entity/{entityId}/Financial/PettyCashWithReimburse")]
        public PettyCashWithReimburseRequest PostPettyCashWithReimburse([FromUri] long entityId, [FromUri] long userId, [FromUri] long? reimburseId, [FromUri] long? deptId, [FromUri] long? subjectId, [FromBody] PettyCash pettyCash)
        {
            // The reimbursement fields from the query string overwrite whatever the mapper set
            // from the body, so leaving one out stores null for it. The route's entity id likewise
            // overrides the body. The command service's SaveOrUpdate result is what the client
            // gets back.
            var request = _mapper.Map<PettyCashWithReimburseRequest>(pettyCash);
            request.EntityId = entityId;
            request.ReimburseId = reimburseId;
            request.DeptId = deptId;
            request.SubjectId = subjectId;
            return _pettyCashCommandService.SaveOrUpdate(request, CurrentUserId());
        }

        [Permission(Task.Financial_PaidInOut_CanAccess)]
        [Route("Api/Entity/{entityId}/Financial/DeletePettyCash")]
        public void DeletePettyCash([FromUri] long entityId, [FromUri] long pettyCashId, [FromUri] long userId)
        {
            // The acting user passed to Delete is the signed-in user returned by CurrentUserId.
            _pettyCashCommandService.Delete(entityId, pettyCashId, CurrentUserId());
        }

        /// <summary>
        /// Maps the authenticated user to a BasicUserRequest and returns its id. Value throws
        /// InvalidOperationException when the mapped id is null, so a write fails before it reaches
        /// the command service.
        /// </summary>
        private long CurrentUserId()
        {
            BasicUserRequest user = _mapper.Map<BasicUserRequest>(_authenticationService.User);
            return user.Id.Value;
        }
    }
}
