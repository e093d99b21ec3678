// Stand-in for the Inventory service tier's changes of the stores' vendor items (order guides),
// kept in the shared store.
using System.Collections.Generic;
using System.Linq;
using Brinofen.Inventory.Services.Contracts.CommandServices;
using Brinofen.Inventory.Services.Contracts.Requests;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Stubs;

namespace Brinofen.Inventory.Services
{
    public class VendorEntityCommandService : IVendorEntityCommandService
    {
        /// <summary>The target store's vendor items of the vendors are replaced by copies of the source store's.</summary>
        public void CloneEntityOrderGuide(long forEntityId, long fromEntityId, IEnumerable<long> vendors)
        {
            lock (Store.Sync)
            {
                var rows = ItemData.VendorEntityItems;
                var vendorIds = vendors.ToList();
                var copies = rows.Where(x => x.EntityID == fromEntityId && vendorIds.Contains(x.VendorID)).Select(Store.Copy).ToList();
                rows.RemoveAll(x => x.EntityID == forEntityId && vendorIds.Contains(x.VendorID));
                foreach (var copy in copies)
                {
                    copy.VendorEntityItemID = Store.NextId(rows, x => x.VendorEntityItemID);
                    copy.EntityID = forEntityId;
                    rows.Add(copy);
                }
            }
        }

        /// <summary>
        /// Sets whether each store vendor item is active (overriding the vendor item's discontinue
        /// date); a request without an id adds the vendor item to the store. Nothing is changed
        /// where an id is not the store's.
        /// </summary>
        public void UpdateVendorEntityItems(IEnumerable<VendorEntityItemRequest> requests)
        {
            lock (Store.Sync)
            {
                var rows = ItemData.VendorEntityItems;
                var list = requests.ToList();
                if (list.Any(r => r.VendorEntityItemID != 0 && !rows.Any(x => x.VendorEntityItemID == r.VendorEntityItemID && x.EntityID == r.EntityID)))
                {
                    throw new MissingResourceException("Vendor entity item not found.");
                }

                foreach (var request in list)
                {
                    var row = rows.FirstOrDefault(x => x.VendorEntityItemID == request.VendorEntityItemID && request.VendorEntityItemID != 0);
                    if (row == null)
                    {
                        row = new VendorEntityItemResponse { VendorEntityItemID = Store.NextId(rows, x => x.VendorEntityItemID), EntityID = request.EntityID };
                        rows.Add(row);
                    }

                    row.VendorID = request.VendorID;
                    row.ItemID = request.ItemID;
                    row.VendorCode = request.ItemCode;
                    row.DiscontinueDateOverridden = request.IsActive ? 1 : 2;
                }
            }
        }

        /// <summary>A vendor not assigned to the entity is left as it is.</summary>
        public void Update(IEnumerable<VendorEntityRequest> requests)
        {
            lock (Store.Sync)
            {
                foreach (var request in requests)
                {
                    foreach (var row in VendorEntityQueryService.VendorEntities.Where(x => x.EntityId == request.EntityId && x.VendorId == request.VendorId))
                    {
                        row.AutoReceiveDelayMinutes = request.AutoReceiveDelayMinutes;
                        row.NormalDeliveryTime = request.NormalDeliveryTime;
                    }
                }
            }
        }
    }
}
