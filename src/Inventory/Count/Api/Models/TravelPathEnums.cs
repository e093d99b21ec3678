/*
 * Travel path edit actions and path origins, both numbered from one, so zero matches no member.
 */
using System.Web;

namespace Brinofen.Web.UI.Areas.Inventory.Count.Api.Models
{
    public enum TravelPathActionType
    {
        Sort = 1,
        Move = 2,
        Copy = 3,
        Delete = 4,
        Add = 5
    }

    public enum TravelPathLocation
    {
        SystemDefault = 1,
        SystemNewItem = 2,
        User = 3
    }
}
