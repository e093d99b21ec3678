namespace Brinofen.Web.UI.Areas.Forecasting.Api.Models
{
    /// <summary>
    /// A sales item's adjustment in an event profile: a percentage or a quantity, as the profile's
    /// IsPercentageAdjustments says.
    /// </summary>
    public class SalesItemAdjustment
    {
        public long SalesItemId { get; set; }
        public double TransactionAdjustment { get; set; }
        public decimal Price { get; set; }
    }
}
