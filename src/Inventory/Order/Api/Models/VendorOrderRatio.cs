/*
 * Pairs a vendor code with an order ratio and registers no AutoMapper map.
 */
namespace Brinofen.Web.UI.Areas.Inventory.Order.Api.Models
{
    /// <summary>
    /// Inventory.Order.Api.VendorOrderRatio
    /// 
    /// </summary>
    public class VendorOrderRatio
    {
        public string VendorCode { get; set; }
        public decimal OrderRatio { get; set; }
    }
}
