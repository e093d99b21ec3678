namespace Brinofen.Web.UI.Config.WebApi
{
    /// <summary>
    /// The body of an error answer.
    /// </summary>
    public class ErrorMessage
    {
        public ErrorMessage(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }
}
