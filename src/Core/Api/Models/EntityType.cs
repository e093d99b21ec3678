/*
 * Entity levels with explicit values, Corporate 1 through Store 4.
 */
namespace Brinofen.Web.UI.Areas.Core.Api.Models
{
    public enum EntityType
    {
        Corporate = 1,
        Principle = 2,
        Master = 3,
        Store = 4
    }
}
