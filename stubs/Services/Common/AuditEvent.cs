// Stand-in for the service tier's shared audit events.
namespace Brinofen.Services.Shared.Auditing.Enums
{
    public enum AuditEvent
    {
        ADM_OrderGuide_CloneMobileOrderGuide,
        Administration_OffsiteLocationAdded,
        Administration_OffsiteLocationStatusChanged,
        Administration_OffsiteLocationUpdated,
        EntityChanged,
        GlobalTransactionUpdate,
        Inventory_Allocation_Modified_By_User,
        Inventory_Allocation_Removed_By_User,
        Inventory_Allocation_Stopped_By_User
    }
}
