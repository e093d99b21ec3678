/*
 * Group display states: Hide (0, the default), Editable (1), OnlyRead (2).
 */
namespace Brinofen.Web.UI.Areas.Financial.Api.Enums

{
    public enum FinancialGroupStatusType
    {
        Hide = 0,
        Editable = 1,
        OnlyRead = 2
    }
}
