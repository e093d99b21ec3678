namespace Brinofen.Web.UI.Areas.Core.Api.Models
{
    using Brinofen.Web.UI.Config.WebApi;

    /// <summary>
    /// A verified token's identity, and the renewed token to send back where one was made.
    /// </summary>
    public class TokenVerificationResponse
    {
        public BaseIdentity Identity { get; set; }

        public string SlidingToken { get; set; }
    }
}
