namespace Brinofen.Web.UI.Areas.Core.Api.Models
{
    /// <summary>
    /// The credentials a supervisor gives to approve an action.
    /// </summary>
    public class SupervisorAuthorization
    {
        public string UserName { get; set; }

        public string Password { get; set; }
    }

    public class SupervisorAuthorizationResponse
    {
        public bool Authorized { get; set; }

        public BusinessUser User { get; set; }
    }
}
