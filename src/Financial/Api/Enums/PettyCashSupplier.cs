/*
 * Petty-cash sources: ChangeFund (0, the default) or CustomerSales (1).
 */
namespace Brinofen.Web.UI.Areas.Financial.Api.Enums
{
    public enum PettyCashSupplier
    {
        ChangeFund = 0,
        CustomerSales = 1
    }
}
