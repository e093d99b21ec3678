// Stand-in for the Inventory service tier's vendor entity and vendor entity item contracts: the
// members the web application calls or maps.
namespace Brinofen.Inventory.Services.Contracts.QueryServices
{
    using System.Collections.Generic;
    using Brinofen.Inventory.Services.Contracts.Responses;

    public interface IVendorEntityQueryService
    {
        /// <summary>The entity's vendor assignments.</summary>
        IEnumerable<VendorEntityResponse> GetByEntity(long entityId);
    }

    public interface IVendorEntityItemQueryService
    {
        IEnumerable<VendorEntityItemResponse> GetVendorEntityItemsByVendorByEntity(long entityId, long vendorId);

        /// <summary>The vendor's items at the entity whose vendor code is the code.</summary>
        IEnumerable<VendorEntityItemResponse> GetByEntityIdVendorIdItemCode(long entityId, long vendorId, string itemCode);

        /// <summary>The order ratio of each of the vendor's items at the entity, by vendor code.</summary>
        IEnumerable<KeyValuePair<string, decimal>> GetVendorEntityItemsOrderRatio(long entityId, long vendorId);
    }
}

namespace Brinofen.Inventory.Services.Contracts.Requests
{
    using System;

}

namespace Brinofen.Inventory.Services.Contracts.Responses
{
    using System;

    public class VendorEntityResponse
    {
        public short? AutoReceiveDelayMinutes { get; set; }
        public long EntityId { get; set; }
        public long VendorId { get; set; }
        public string VendorName { get; set; }
        public TimeSpan NormalDeliveryTime { get; set; }
        public bool AllowScheduledOrdering { get; set; }
    }

}
