// Stand-in for the Inventory service tier's vendor entity commands (issues 5 and 9).
using System.Collections.Generic;
using Brinofen.Inventory.Services.Contracts.Requests;

namespace Brinofen.Inventory.Services.Contracts.CommandServices
{
    public interface IVendorEntityCommandService
    {
        /// <summary>Sets the auto-receive delay and normal delivery time of each vendor's assignment to its entity.</summary>
        void Update(IEnumerable<VendorEntityRequest> requests);

        void CloneEntityOrderGuide(long forEntityId, long fromEntityId, IEnumerable<long> vendors);

        void UpdateVendorEntityItems(IEnumerable<VendorEntityItemRequest> requests);
    }
}
