// Stand-in for the Inventory service tier's vendor entity and vendor entity item queries over the
// stored assignments (tables vendorEntities, vendorEntityItems) and vendors.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Inventory.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Stubs;

namespace Brinofen.Inventory.Services
{
    public class VendorEntityQueryService : IVendorEntityQueryService
    {
        public static List<VendorEntityResponse> VendorEntities => Store.Table<VendorEntityResponse>("vendorEntities");

        public IEnumerable<VendorEntityResponse> GetByEntity(long entityId)
        {
            lock (Store.Sync)
            {
                return VendorEntities.Where(x => x.EntityId == entityId).Select(x => new VendorEntityResponse
                {
                    AutoReceiveDelayMinutes = x.AutoReceiveDelayMinutes,
                    EntityId = x.EntityId,
                    VendorId = x.VendorId,
                    VendorName = VendorQueryService.Vendors.FirstOrDefault(v => v.Id == x.VendorId)?.Name,
                    NormalDeliveryTime = x.NormalDeliveryTime,
                    AllowScheduledOrdering = x.AllowScheduledOrdering
                }).OrderBy(x => x.VendorName).ToList();
            }
        }
    }

    public class VendorEntityItemQueryService : IVendorEntityItemQueryService
    {
        public IEnumerable<VendorEntityItemResponse> GetVendorEntityItemsByVendorByEntity(long entityId, long vendorId)
        {
            lock (Store.Sync)
            {
                var vendorName = VendorQueryService.Vendors.FirstOrDefault(v => v.Id == vendorId)?.Name;
                var items = Store.Table<VendorEntityItemResponse>("vendorEntityItems").Where(x => x.EntityID == entityId && x.VendorID == vendorId).ToList();
                items.ForEach(x => x.VendorName = vendorName);
                return items;
            }
        }

        public IEnumerable<VendorEntityItemResponse> GetByEntityIdVendorIdItemCode(long entityId, long vendorId, string itemCode)
        {
            return GetVendorEntityItemsByVendorByEntity(entityId, vendorId)
                .Where(x => string.Equals(x.VendorCode, itemCode, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        public IEnumerable<KeyValuePair<string, decimal>> GetVendorEntityItemsOrderRatio(long entityId, long vendorId)
        {
            return GetVendorEntityItemsByVendorByEntity(entityId, vendorId)
                .Select(x => new KeyValuePair<string, decimal>(x.VendorCode, x.OrderRatio)).ToList();
        }
    }
}
