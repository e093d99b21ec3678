/*
 * A single yes/no check that takes any number of Task values as params.
 */
namespace Brinofen.Web.UI.Areas.Core.Api.Interfaces
{
    using Brinofen.Web.UI.Areas.Core.Api.Models;

    public interface IAuthorizationService
    {
        bool HasAuthorization(params  Task[] tasks);
    }
}
