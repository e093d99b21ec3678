// Stand-in for the Inventory service tier's contracts: the members the web application calls or maps.
namespace Brinofen.Inventory.Services.Contracts.QueryServices
{
    using Brinofen.Inventory.Services.Contracts.Responses;

    public interface IVendorQueryService
    {
        /// <summary>The vendor where it is assigned to the entity, else null.</summary>
        VendorResponse GetByEntityAndVendor(long entityId, long vendorId);
    }
}

namespace Brinofen.Inventory.Services.Contracts.Responses
{
    public class VendorResponse
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }
}
