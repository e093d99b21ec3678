// Stand-in for the Inventory service tier's vendor entity commands over the stored vendor
// assignments (table vendorEntities).
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Inventory.Services.Contracts.CommandServices;
using Brinofen.Inventory.Services.Contracts.Requests;
using Brinofen.Stubs;

namespace Brinofen.Inventory.Services
{
    public class VendorEntityCommandService : IVendorEntityCommandService
    {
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

        public void CloneEntityOrderGuide(long forEntityId, long fromEntityId, IEnumerable<long> vendors) => throw new NotImplementedException("issue 5");

        public void UpdateVendorEntityItems(IEnumerable<VendorEntityItemRequest> requests) => throw new NotImplementedException("issue 5");
    }
}
