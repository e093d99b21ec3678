/*
 * Issues a string token from a username, user ID and creation time, and verifies a token against a
 * time the caller supplies.
 */
namespace Brinofen.Web.UI.Areas.Core.Api.Interfaces
{
    using System;

    using Brinofen.Web.UI.Areas.Core.Api.Models;

    public interface IAuthenticationTokenManagementService
    {     
        TokenVerificationResponse VerifyIdentity(string token, DateTime verificationTime);

        string CreateToken(string username, long userId, DateTime creationTime);
    }
}
