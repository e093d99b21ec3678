// Stand-in for the service tier's shared configuration names: each is stored by its name in the
// configurations table.
namespace Brinofen.Services.Shared.Contracts.Enums
{
    public enum ConfigurationEnum
    {
        NetSalesConfigurationAdvanced,
        FinalizeFinalizedayConfigurableTolerance,
        UseWorkflow,
        AllowFinalizeDayToFinishWithoutWorkflowInstance,
        ManualTypeColor,
        AutomaticTypeColor,
        SalesItemTypeColor
    }
}
