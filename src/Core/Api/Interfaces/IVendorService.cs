/*
 * Checks a vendor against an entity; the void return gives no result value.
 */
namespace Brinofen.Web.UI.Areas.Core.Api.Interfaces
{
    public interface IVendorService
    {
        void CheckVendorEntityAssignment(long vendorId, long entityId);
    }
}
