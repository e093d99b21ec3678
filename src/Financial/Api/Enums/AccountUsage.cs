/*
 * The nonzero values 1, 2, 4 and 8 are distinct bits, so for example 2|4 gives 6; Export is 0.
 */
namespace Brinofen.Web.UI.Areas.Financial.Api.Enums
{
    public enum AccountUsage
    {
        Export = 0,
        PettyCash = 1,
        EOMExpUnpaid = 2,
        EOMExpTransfer = 4,
        EOMAccrualsAndReversals = 8
    }
}
