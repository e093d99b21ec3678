/*
 * Addition and Subtraction carry "+" and "-" as Description text, and None (2) carries a blank
 * description.
 */
namespace Brinofen.Web.UI.Areas.Financial.Api.Enums
{
    using System.ComponentModel;

    public enum OperationType
    {
        [Description("+")]
        Addition = 0,
        [Description("-")]
        Subtraction = 1,
        [Description("")]
        None = 2
    };
}
