/*
 * Checks a supervisor's user name and password, then decides whether that user holds the
 * permission for every given task. It returns the decision together with the mapped user. The
 * credentials first go through the authentication query service. The user record is then loaded by
 * id, mapped with AutoMapper to a BusinessUser, and its permission set is tested once per task.
 */
using System.Linq;
using AutoMapper;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Foundation.Services.Contracts.Responses;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Core.Api.Models;

namespace Brinofen.Web.UI.Areas.Core.Api.Services
{
    public class SupervisorAuthorizationService : ISupervisorAuthorizationService
    {
        private readonly IMapper _mapper;
        private readonly IUserAuthenticationQueryService _userAuthenticationQueryService;

        public SupervisorAuthorizationService(
            IMapper mapper, IUserAuthenticationQueryService userAuthenticationQueryService)
        {
            _mapper = mapper;
            _userAuthenticationQueryService = userAuthenticationQueryService;
        }

        public SupervisorAuthorizationResponse Authorize(SupervisorAuthorization auth, Task[] tasks )
        {
            // Blank or whitespace credentials are rejected before any lookup, so no validation
            // call is made for them.
            if (string.IsNullOrWhiteSpace(auth.UserName) || string.IsNullOrWhiteSpace(auth.Password))
            {
                return new SupervisorAuthorizationResponse { Authorized = false };
            }

            var user = _userAuthenticationQueryService.ValidateUser(auth.UserName, auth.Password);
            if (!user.IsValid)
            {
                return new SupervisorAuthorizationResponse { Authorized = false };
            }

            var userResponse = _userAuthenticationQueryService.GetByUserId(user.Id);
            var businessUser = _mapper.Map<BusinessUser>(userResponse);
            return new SupervisorAuthorizationResponse
            {
                User = businessUser,
                Authorized = tasks.All(task => businessUser.Permission.HasPermission(task))
            };
        }
    }
}
