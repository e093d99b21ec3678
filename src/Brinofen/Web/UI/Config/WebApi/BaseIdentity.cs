namespace Brinofen.Web.UI.Config.WebApi
{
    using System.Security.Principal;

    /// <summary>
    /// The identity a verified token carries: the user's id and name.
    /// </summary>
    public class BaseIdentity : IIdentity
    {
        public BaseIdentity(long userId, string name)
        {
            UserId = userId;
            Name = name;
        }

        public long UserId { get; }

        public string Name { get; }

        public string AuthenticationType => "Token";

        public bool IsAuthenticated => true;
    }
}
