namespace Brinofen.Web.UI.Areas.Core.Api.Models
{
    /// <summary>
    /// The unit of an item's safety stock number: as a percentage the number is kept as a fraction
    /// (0.25) and shown times 100 (25); other units keep the number as shown.
    /// </summary>
    public enum SafetyStockNumberConfigurationEnum
    {
        Percentage = 1
    }
}
