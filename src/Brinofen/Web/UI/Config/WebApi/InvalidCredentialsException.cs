namespace Brinofen.Web.UI.Config.WebApi
{
    using System;

    /// <summary>
    /// No valid signed-in user; the request is answered with 401.
    /// </summary>
    public class InvalidCredentialsException : Exception
    {
        public InvalidCredentialsException()
            : base("Invalid credentials.")
        {
        }
    }
}
