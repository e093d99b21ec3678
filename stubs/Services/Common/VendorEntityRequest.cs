// Stand-in for the Inventory service tier's contract: a change of a vendor's settings at a store.
using System;

namespace Brinofen.Inventory.Services.Contracts.Requests
{
    public class VendorEntityRequest
    {
        public long EntityId { get; set; }
        public long VendorId { get; set; }
        public short? AutoReceiveDelayMinutes { get; set; }
        public TimeSpan NormalDeliveryTime { get; set; }
    }
}
