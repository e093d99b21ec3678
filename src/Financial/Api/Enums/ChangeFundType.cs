/*
 * Change-fund event kinds with explicit values 1 to 12. There is no zero member, so
 * default(ChangeFundType) is an unnamed 0.
 */
namespace Brinofen.Web.UI.Areas.Financial.Api.Enums
{
    public enum ChangeFundType
    {
        FloatCountMorning = 1,
        FloatCountChangeOver = 2,
        FloatCountNight = 3,
        Banking = 4,
        ChangeReceived = 5,
        CashOverShort = 6,
        RegisterTopup = 7,
        ManualAdjustment = 8,
        OfflineAdjustment = 9,
        RegisterSkim = 10,
        CharityDonation = 11,
        ChangeReceivedAdjustment = 12
    }
}
