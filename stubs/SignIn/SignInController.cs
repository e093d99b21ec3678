// Stand-in for the sign-in service: for a stored user's name and password it answers a token made
// by the web application's own IAuthenticationTokenManagementService.
using System;
using System.Web.Http;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Config.WebApi;

namespace Brinofen.SignIn
{
    public class Credentials
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    public class SignInResult
    {
        public string Token { get; set; }
    }

    [AllowAnonymous]
    [Route("Api/SignIn")]
    public class SignInController : ApiController
    {
        private readonly IUserAuthenticationQueryService _userAuthenticationQueryService;
        private readonly IAuthenticationTokenManagementService _tokenService;

        public SignInController(IUserAuthenticationQueryService userAuthenticationQueryService, IAuthenticationTokenManagementService tokenService)
        {
            _userAuthenticationQueryService = userAuthenticationQueryService;
            _tokenService = tokenService;
        }

        public SignInResult Post([FromBody] Credentials credentials)
        {
            var user = _userAuthenticationQueryService.ValidateUser(credentials?.UserName, credentials?.Password);
            if (!user.IsValid)
            {
                throw new InvalidCredentialsException();
            }

            return new SignInResult { Token = _tokenService.CreateToken(credentials.UserName, user.Id, DateTime.Now) };
        }
    }
}
