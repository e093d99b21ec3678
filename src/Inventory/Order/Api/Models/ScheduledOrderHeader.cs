using System;

namespace Brinofen.Web.UI.Areas.Inventory.Order.Api.Models
{
    /// <summary>
    /// A scheduled order of a store: the vendor, the day it is to be ordered and the day it is due.
    /// </summary>
    public class ScheduledOrderHeader
    {
        public long ActionItemId { get; set; }

        public int? VendorId { get; set; }

        public DateTime ActionItemDate { get; set; }

        public DateTime DeliveryDate { get; set; }
    }
}
