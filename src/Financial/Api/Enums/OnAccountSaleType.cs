/*
 * Two on-account sale kinds numbered from 1; the default 0 matches neither.
 */
namespace Brinofen.Web.UI.Areas.Financial.Api.Enums
{
    public enum OnAccountSaleType
    {
        ToBeCollectedSale = 1,
        OutsideSale = 2
    }
}
