/*
 * Supplies the English default texts for the data-export screen, grouped under the translation key
 * given on the class. Each text is a virtual read-only property, so a derived type can override
 * any of them. The block-bodied getters and the expression-bodied properties at the end behave the
 * same.
 */
using Brinofen.Web.UI.Config.Translations;

namespace Brinofen.Web.UI.Areas.Administration.DataExport.Api.Models
{
    /// <summary>
    /// The key under which these texts are grouped; the data-load screen's class of the same name
    /// uses its own key.
    /// </summary>
    [Translation("DataExport")]
    public class L10N
    {
        public virtual string DataExport
        {
            get { return "Data Export"; }
        }

        public virtual string Export
        {
            get { return "Export"; }
        }

        public virtual string Store
        {
            get { return "Store"; }
        }

        public virtual string DateRange
        {
            get { return "Date Range"; }
        }

        public virtual string Destination
        {
            get { return "Destination"; }
        }

        public virtual string SelectExport
        {
            get { return "Select Export"; }
        }

        public virtual string SelectDestination
        {
            get { return "Select Destination"; }
        }

        public virtual string Destination_Default
        {
            get { return "Default"; }
        }

        public virtual string Destination_DownloadCenter
        {
            get { return "Download Center"; }
        }

        /// <summary>
        /// Matches the Busy status the controller returns when the user already has an export in
        /// Running state.
        /// </summary>
        public virtual string ExportResultStatus_BusyToastMessage
        {
            get { return "You already have a task running. You cannot execute a new task until this task has completed."; }
        }

        /// <summary>
        /// The Started status has two messages, one for each destination, because the texts differ
        /// by where the output is sent.
        /// </summary>
        public virtual string ExportResultStatus_StartedDefaultDestinationToastMessage
        {
            get { return "Your exports are being generated. Your files will be available on the server once this task has completed."; }
        }

        public virtual string ExportResultStatus_StartedDownloadCenterDestinationToastMessage
        {
            get { return "Your exports are being generated. To retrieve the files go to the Download Center."; }
        }

        public virtual string SearchForStores
        {
            get { return "Search For Stores"; }
        }

        /// <summary>
        /// Properties named with an export id carry the display name for that single export rather
        /// than general screen text.
        /// </summary>
        public virtual string DataExportId_126_Name
        {
            get { return "15 Minute Sales"; }
        }

        public virtual string DataExportId_46_Name
        {
            get { return "ARTS NAXML Export"; }
        }

        public virtual string DataExportId_124_Name
        {
            get { return "Brightway Cash Day Summary"; }
        }

        public virtual string DataExportId_598_Name
        {
            get { return "Brightway Food Donations Export"; }
        }

        public virtual string DataExportId_177_Name
        {
            get { return "Brightway InFORM Accounts"; }
        }

        public virtual string DataExportId_280_Name
        {
            get { return "Brightway InFORM Petty Cash Categories"; }
        }

        public virtual string DataExportId_136_Name
        {
            get { return "Brightway Product Mix"; }
        }

        public virtual string DataExportId_566_Name
        {
            get { return "Vendor Item Rules Export"; }
        }

        /// <summary>
        /// Texts for the store picker, used when the selection is empty and for the list of chosen
        /// stores.
        /// </summary>
        public virtual string NoStoresSelected => "No Stores have been selected.";

        public virtual string SelectedStores => "Selected Stores";
    }
}
