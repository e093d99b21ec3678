// Stand-in for the Inventory service tier's vendor queries over the stored vendors and their
// assignments to entities (tables vendors, vendorEntities).
using System.Collections.Generic;
using System.Linq;
using Brinofen.Inventory.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Stubs;

namespace Brinofen.Inventory.Services
{
    public class VendorQueryService : IVendorQueryService
    {
        public static List<StoredVendor> Vendors => ItemData.Vendors;

        public IEnumerable<VendorResponse> GetByEntity(long entityId)
        {
            lock (Store.Sync)
            {
                var assigned = VendorEntityQueryService.VendorEntities.Where(x => x.EntityId == entityId).Select(x => x.VendorId).ToList();
                return Vendors.Where(x => assigned.Contains(x.Id)).OrderBy(x => x.Name).ToList();
            }
        }

        public VendorResponse GetByEntityAndVendor(long entityId, long vendorId)
        {
            return GetByEntity(entityId).FirstOrDefault(x => x.Id == vendorId);
        }
    }
}
