/*
 * Const string; other assemblies embed its value at compile time, not at runtime.
 */
namespace Brinofen.Web.UI.Areas.Inventory.Adjustments.Api
{
    public static class Constants
    {
        public const string FoodDonationReason = "Food Donation";
    }
}
