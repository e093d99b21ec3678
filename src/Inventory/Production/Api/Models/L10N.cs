/*
 * Holds the English display text for the production screens: the bulk prep report, the report's
 * date range, and bulk prep item maintenance with its save and cancel prompts.
 */
using Brinofen.Web.UI.Config.Translations;

namespace Brinofen.Web.UI.Areas.Inventory.Production.Api.Models
{
    /// <summary>
    /// Each text is a virtual read-only property, so a subclass can override any of them with other
    /// wording while the unchanged ones keep these defaults.
    /// </summary>
    [Translation("Production")]
    public class L10N
    {
        public virtual string BulkPrepReport { get { return "Bulk Prep Report"; } }
        public virtual string Production { get { return "Production"; } }
        public virtual string All { get { return "All"; } }
        public virtual string AllProductionCenters { get { return "All Production Centers"; } }
        public virtual string SearchItems { get { return "Search Items..."; } }
        public virtual string Name { get { return "Name"; } }
        public virtual string ProductionCenter { get { return "Production Center"; } }

        /// <summary>
        /// Labels for choosing the report's start and end date and time.
        /// </summary>
        public virtual string GenerateReport { get { return "Generate Report"; } }
        public virtual string Start { get { return "Start"; } }
        public virtual string StartDateTime { get { return "Start Date / Time"; } }
        public virtual string End { get { return "End"; } }
        public virtual string EndDateTime { get { return "End Date / Time"; } }

        public virtual string BulkPrepItemMaintenance { get { return "Bulk Prep Item Maintenance"; } }
        public virtual string Refills { get { return "Refills"; } }
        public virtual string YieldVariance { get { return "Yield Variance"; } }
        public virtual string Waste { get { return "Waste"; } }
        public virtual string Total { get { return "Total"; } }
        public virtual string Save { get { return "Save"; } }
        public virtual string Cancel { get { return "Cancel"; } }

        /// <summary>
        /// Prompt texts for the maintenance screen: one confirms that edits were saved, and the
        /// other warns that cancelling drops unsaved edits.
        /// </summary>
        public virtual string BulkPrepItemMaintenanceSaveText { get { return "The edits that you made have been saved"; } }
        public virtual string BulkPrepItemMaintenanceCancelText { get { return "Cancelling will cause your edits to not be saved. Do you want to continue"; } }
        public virtual string ConfirmText { get { return "OK"; } }
    }
}
