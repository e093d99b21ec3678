namespace Brinofen.Web.UI.Areas.Forecasting.Api.Models
{
    /// <summary>
    /// Used by platform to request a forecast regeneration in an API call
    /// </summary>
    public class RegenerateForecastRequest
    {
        /// <summary>
        /// The store to regenerate forecasts for
        /// </summary>
        public string StoreNumber { get; set; }

        /// <summary>
        /// The date to apply the regenerate forecast
        /// </summary>
        public string ApplyDate { get; set; }

        /// <summary>
        /// If true will will delete manager edits, if false, will preserve manager edits
        /// </summary>
        public bool OverwriteManagerEdits { get; set; }
    }
}
