/*
 * Reports whether a user is present, along with that user and a numeric ID.
 */
namespace Brinofen.Web.UI.Areas.Core.Api.Interfaces
{
    using Brinofen.Web.UI.Areas.Core.Api.Models;
 
    public interface IAuthenticationService
    {
        bool HasUser { get; }

        BusinessUser User { get; }

        long UserId { get; }
    }
}
