using Brinofen.Inventory.Services.Contracts;
using System.Web;

namespace Brinofen.Web.UI.Areas.Inventory.Count.Api.Models
{
    /// <summary>
    /// Count types.
    /// </summary>
    public enum CountType
    {
        /// <summary>
        /// Spot is 0, the value of an unset count type.
        /// </summary>
        Spot = 0,
        Daily = 1,
        Weekly = 2,
        Periodic = 3,
        Monthly = 4,
        Custom1 = 5,
        Custom2 = 6,
        Custom3 = 7
    }

    /// <summary>
    /// Count Sub type, possible values are Order and AutoCount.
    /// </summary>
    public enum CountSubType
    {
        /// <summary>
        /// Numbering starts at 1, so the default 0 is neither Order nor AutoCount.
        /// </summary>
        Order = 1,
        AutoCount = 2
    }
}
