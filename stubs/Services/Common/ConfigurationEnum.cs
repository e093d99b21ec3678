// Stand-in for the service tier's configuration identifiers: the names the web application asks for.
namespace Brinofen.Services.Shared.Contracts.Enums
{
    public enum ConfigurationEnum
    {
        ManualTypeColor,
        AutomaticTypeColor,
        SalesItemTypeColor,
        NetSalesConfigurationAdvanced,
        FinalizeFinalizedayConfigurableTolerance,
        UseWorkflow,
        AllowFinalizeDayToFinishWithoutWorkflowInstance
    }
}
