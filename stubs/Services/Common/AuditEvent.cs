// Stand-in for the service tier's shared auditing contract: the kinds of audited events.
namespace Brinofen.Services.Shared.Auditing.Enums
{
    public enum AuditEvent
    {
        EntityChanged,
        GlobalTransactionUpdate,
        ADM_OrderGuide_CloneMobileOrderGuide,
        Inventory_Allocation_Stopped_By_User,
        Inventory_Allocation_Modified_By_User,
        Inventory_Allocation_Removed_By_User,
        Administration_OffsiteLocationAdded,
        Administration_OffsiteLocationStatusChanged,
        Administration_OffsiteLocationUpdated
    }
}
