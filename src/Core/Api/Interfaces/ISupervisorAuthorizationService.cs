/*
 * Takes a supervisor authorization and an array of tasks, and returns an authorization response.
 */
namespace Brinofen.Web.UI.Areas.Core.Api.Interfaces
{
    using Brinofen.Web.UI.Areas.Core.Api.Models;

    public interface ISupervisorAuthorizationService
    {
        SupervisorAuthorizationResponse Authorize(SupervisorAuthorization auth, Task[] tasks);
    }
}
