// Stand-in for the service tier's audit event kinds: the names the web application records.
namespace Brinofen.Services.Shared.Auditing.Enums
{
    public enum AuditEvent
    {
        EntityChanged,
        GlobalTransactionUpdate,
        ADM_OrderGuide_CloneMobileOrderGuide,
        Administration_OffsiteLocationAdded,
        Administration_OffsiteLocationStatusChanged,
        Administration_OffsiteLocationUpdated,
        Inventory_Allocation_Stopped_By_User,
        Inventory_Allocation_Modified_By_User,
        Inventory_Allocation_Removed_By_User
    }
}
