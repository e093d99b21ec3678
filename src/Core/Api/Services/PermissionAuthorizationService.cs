/*
 * Decides whether the current user holds every permission in a list, taking the user from the
 * injected authentication service.
 */
namespace Brinofen.Web.UI.Areas.Core.Api.Services
{
    using System.Linq;

    using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
    using Brinofen.Web.UI.Areas.Core.Api.Models;
    using Brinofen.Web.UI.Config.WebApi;

    public class PermissionAuthorizationService : IAuthorizationService
    {
        private readonly IAuthenticationService _authenticationService;

        public PermissionAuthorizationService(IAuthenticationService authenticationService)
        {
            this._authenticationService = authenticationService;
        }

        public bool HasAuthorization(params Task[] tasks)
        {
            // An empty list grants access without looking up a user, even when nobody is signed
            // in.
            if (!tasks.Any())
            {
                return true;
            }

            var user = this._authenticationService.User;
            // When there are tasks to check, a missing user is an error rather than a plain
            // denial.
            if (user == null)
            {
                throw new InvalidCredentialsException();
            }

            return tasks.All(task => user.Permission.HasPermission(task));
        }
    }
}
