// Stand-in for the Inventory service tier's contract: changes of the vendors and vendor items of stores.
using System.Collections.Generic;
using Brinofen.Inventory.Services.Contracts.Requests;

namespace Brinofen.Inventory.Services.Contracts.CommandServices
{
    public interface IVendorEntityCommandService
    {
        /// <summary>Gives the target store a copy of the source store's vendor items of the vendors.</summary>
        void CloneEntityOrderGuide(long forEntityId, long fromEntityId, IEnumerable<long> vendors);

        void UpdateVendorEntityItems(IEnumerable<VendorEntityItemRequest> requests);

        void Update(IEnumerable<VendorEntityRequest> requests);
    }
}
