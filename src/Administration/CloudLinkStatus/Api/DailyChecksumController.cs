/*
 * Serves the daily checksum page: it lists one store's transactions for a date and resends either
 * all of that date's transactions or one transaction by its POS id. Each action validates the
 * entity id, replaces the request's UserId with the signed-in user's id, and then calls the
 * CloudLink query service. Only the listing action maps its result; the resend actions return the
 * service's boolean as it comes.
 */
using AutoMapper;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using System.Collections.Generic;
using System.Net;
using System.Web.Http;
using Brinofen.Web.UI.Areas.Administration.DailyChecksum.Api.Models;
using Brinofen.Web.UI.Config.WebApi;
using Swashbuckle.Swagger.Annotations;
using Models = Brinofen.Web.UI.Areas.Administration.DailyChecksum.Api.Models;
using Task = Brinofen.Web.UI.Areas.Core.Api.Models.Task;

namespace Brinofen.Web.UI.Areas.Administration.DailyChecksum.Api
{
    /// <summary>
    /// Requires the CloudLink status access permission for every action in this controller.
    /// </summary>
    [Permission(Task.Administration_CloudLinkStatus_CanAccess)]
    public class DailyChecksumController : RESTController
    {
        private readonly ICloudLinkQueryService _cloudLinkQueryService;
        private readonly IMapper _mapper;

        public DailyChecksumController(ICloudLinkQueryService cloudLinkQueryService, IMapper mapper, 
            IUserAuthenticationQueryService userAuthenticationQueryService) : base(userAuthenticationQueryService, string.Empty)
        {
            _cloudLinkQueryService = cloudLinkQueryService;
            _mapper = mapper;
        }

        /// <summary>
        /// Obtain a list of transactions (Inform & CloudLink) 
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [Route("Administration/DailyChecksum/Api/GetTransactions")]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(List<Models.Transaction>))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "User does not have access to get transactions.", null)]
        public List<Models.Transaction> GetTransactions([FromUri] TransactionRequest request)
        {
            // The entity id is checked before any service call.
            ThrowErrorIfEntityIdIsInvalid(request.EntityId);
            // UserId is overwritten with the signed-in user's id, so any value sent in the query
            // string is ignored; this relies on User.Identity being a BaseIdentity.
            request.UserId = ((BaseIdentity)User.Identity).UserId;
            // SelectedDate goes through as the unparsed string that came from the query string.
            var transactionList = _cloudLinkQueryService.GetTransactions(request.StoreNumber, request.SelectedDate, request.UserId, request.EntityId);
            return _mapper.Map<List<Models.Transaction>>(transactionList);
        }

        /// <summary>
        /// Resend transactions based on a date 
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [Route("Administration/DailyChecksum/Api/GetResendTransactionsByDate")]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(bool))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "User does not have access to resend transactions.", null)]
        public bool GetResendTransactionsByDate([FromUri] TransactionRequest request)
        {
            ThrowErrorIfEntityIdIsInvalid(request.EntityId);
            request.UserId = ((BaseIdentity)User.Identity).UserId;
            // The service result is returned unmapped, as a plain boolean.
            return _cloudLinkQueryService.ResendTransactionsByDate(request.StoreNumber, request.SelectedDate, request.UserId, request.EntityId);
        }

        /// <summary>
        /// Resend transactions based on POS transaction id
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [Route("Administration/DailyChecksum/Api/GetResendTransactionByTransactionId")]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(bool))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "User does not have access to resend transactions.", null)]
        public bool GetResendTransactionByTransactionId([FromUri] TransactionRequest request)
        {
            ThrowErrorIfEntityIdIsInvalid(request.EntityId);
            request.UserId = ((BaseIdentity)User.Identity).UserId;
            // Uses PosTransactionId where the other two actions use SelectedDate.
            return _cloudLinkQueryService.ResendTransactionByTransactionId(request.StoreNumber, request.PosTransactionId, request.UserId, request.EntityId);
        }
    }
}
