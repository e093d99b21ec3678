namespace Brinofen.Web.UI.Areas.Administration.Settings.Api.Models
{
    /// <summary>
    /// Reps the data needed for the manage events settings
    /// </summary>
    public class ManageEventsSettingsViewModel
    {
        /// <summary>
        /// Gets or sets the color for the manual event type
        /// </summary>
        public string ManualEventColor { get; set; }

        /// <summary>
        /// Gets or sets the color for the automatic event type
        /// </summary>
        public string AutoEventColor { get; set; }

        /// <summary>
        /// Gets or sets the color for the sales item types
        /// </summary>
        public string SalesItemEventColor { get; set; }
    }
}
