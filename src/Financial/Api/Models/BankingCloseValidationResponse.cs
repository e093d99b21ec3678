/*
 * Banking close check result: a validity flag and its error message.
 */
namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class BankingCloseValidationResponse
    {
        public bool IsValid { get; set; }
        public string ErrorMessage { get; set; }
    }
}
