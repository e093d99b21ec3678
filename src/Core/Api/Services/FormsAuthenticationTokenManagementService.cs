/*
 * Issues and checks forms-authentication tokens. CreateToken encrypts a ticket that carries the
 * user id as user data and lasts 120 minutes, and VerifyIdentity decrypts a token back into an
 * identity. Verification also hands back a fresh sliding token once the ticket is more than a
 * minute old, so an active user's expiry keeps moving forward.
 */
namespace Brinofen.Web.UI.Areas.Core.Api.Services
{
    using System;
    using System.Web;
    using System.Web.Security;

    using Elmah;

    using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
    using Brinofen.Web.UI.Areas.Core.Api.Models;
    using Brinofen.Web.UI.Config.Helpers;

    public class FormsAuthenticationTokenManagementService : IAuthenticationTokenManagementService
    {
        public TokenVerificationResponse VerifyIdentity(string token, DateTime verificationTime)
        {
            FormsAuthenticationTicket ticket = null;

            // A malformed token makes Decrypt throw HttpException, which leaves the ticket null.
            // Any other error is raised to Elmah and also ends in a null result.
            try
            {
                if (token != null)
                {
                    ticket = FormsAuthentication.Decrypt(token);
                }
            }
            catch (HttpException)
            {
                //suppress invalid encryption string cases
            }
            catch (Exception exception)
            {
                ErrorSignal.FromCurrentContext().Raise(exception);
            }

            long userId;
            if (ticket != null && !ticket.Expired && long.TryParse(ticket.UserData, out userId))
            {
                var response = new TokenVerificationResponse { Identity = new Config.WebApi.BaseIdentity(userId, ticket.Name) };

                // Example: a ticket issued at 10:00 and checked at 10:02 gets a new token that
                // expires at 12:02, while a check at 10:00:30 gets none.
                if (ticket.IssueDate.AddMinutes(1) < verificationTime)
                {
                    response.SlidingToken = this.CreateToken(ticket.Name, userId, verificationTime);
                }

                return response;
            }

            return null;
        }

        public string CreateToken(string username, long userId, DateTime creationTime)
        {
            var expirationTime = creationTime.AddMinutes(120);
            const int Version = 1;
            var userData = userId.Str();

            var ticket = new FormsAuthenticationTicket(
                Version,
                username,
                creationTime,
                expirationTime,
                false,
                userData);

            return FormsAuthentication.Encrypt(ticket);
        }
    }
}
