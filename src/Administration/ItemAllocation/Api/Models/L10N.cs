/*
 * Supplies the fixed English display strings for the item allocation administration screens as
 * read-only virtual properties, so a subclass can override any single text while the rest keep
 * these defaults. The class is tagged with the translation key "ItemAllocation". Each property
 * name serves as the text's identifier, and its getter returns the default wording.
 */
using Brinofen.Web.UI.Config.Translations;

namespace Brinofen.Web.UI.Areas.Administration.ItemAllocation.Api.Models
{
    /// <summary>
    /// The key passed to Translation groups these texts under "ItemAllocation". The splash page
    /// texts use the same class name L10N in another namespace with their own key, so the key and
    /// namespace, not the class name, tell the two sets apart.
    /// </summary>
    [Translation("ItemAllocation")]
    public class L10N
    {
        public virtual string ItemAllocation { get { return "Item Allocation"; } }
        public virtual string ItemMaintenance { get { return "Item Maintenance"; } }
        public virtual string Store { get { return "Store"; } }
        /// <summary>
        /// Property names and labels do not always match: VendorDescription shows "Item",
        /// Allocation shows "Total Qty" and RemainingAllocation shows "Remaining". A search by
        /// on-screen wording will therefore land on a differently named property.
        /// </summary>
        public virtual string VendorDescription { get { return "Item"; } }
        public virtual string Allocation { get { return "Total Qty"; } }
        public virtual string RemainingAllocation { get { return "Remaining"; } }
        public virtual string OnOrder { get { return "On Order"; } }
        public virtual string Distribution { get { return "Distribution"; } }
        public virtual string Period { get { return "Period"; } }
        public virtual string StartDate { get { return "Period Start"; } }
        public virtual string EndDate { get { return "Period End"; } }
        public virtual string AllocationDetails { get { return "Allocation Details"; } }
        public virtual string AllocationStart { get { return "Allocation Start";} }
        public virtual string AllocationStartAbbr { get { return "Start"; } }
        public virtual string AllocationEnd { get { return "Allocation End";} }
        public virtual string AllocationEndAbbr { get { return "End"; } }
        public virtual string SearchForStores { get { return "Search For Stores";} }
        public virtual string SearchItems { get { return "Search Items...";} }
        public virtual string DateRange { get { return "Date Range"; } }
        public virtual string FrequencyMonthly { get { return "Monthly"; } }
        public virtual string FrequencyWeekly { get { return "Weekly"; } }
        public virtual string FrequencyDaily { get { return "Daily"; } }
        public virtual string Days { get { return "Days"; } }
        public virtual string NoAllocationsHaveBeenFound { get { return "No Allocations have been found."; } }
        public virtual string SelectAStoreToSearchForAllocations { get { return "Select a store to search for allocations."; } }
        public virtual string EndAllocationEarly { get { return "End Allocation Early for All Stores"; } }
        public virtual string EndAllocationButton { get { return "End Allocation"; } }       
        /// <summary>
        /// Several entries share identical text: EndAllocationButton,
        /// EndAllocationConfirmationTitle and EndAllocationConfirmationContinueButtonText all
        /// return "End Allocation". They are separate properties so each one can be overridden on
        /// its own.
        /// </summary>
        public virtual string EndAllocationConfirmationTitle { get { return "End Allocation"; } }
        /// <summary>
        /// This is a composite format string, and the caller must fill {0} with the store count.
        /// For example, String.Format with 12 gives "...end this allocation for 12 stores?", while
        /// formatting it with no argument throws a FormatException.
        /// </summary>
        public virtual string EndAllocationConfirmationMessage { get { return "Are you sure you want to end this allocation for {0} stores? This action cannot be undone."; } }
        public virtual string EndAllocationConfirmationContinueButtonText { get { return "End Allocation"; } }
        public virtual string EndAllocationConfirmationCancelButtonText { get { return "Cancel"; } }
        public virtual string EndAllocationSuccessMessage { get { return "Allocation ended successfully for all stores."; } }
        public virtual string EndAllocationErrorMessage { get { return "There was an error, please contact your administrator."; } }
        public virtual string LastEditedBy { get { return "Last Edited By"; } }
        public virtual string Actions { get { return "Actions"; } }
        public virtual string Save { get { return "Save"; } }
        public virtual string Cancel { get { return "Cancel"; } }
        public virtual string DiscardAllocationQuantityChange { get { return "Discard Allocation Quantity Change"; } }
        public virtual string AllocationQuantityChangeEditsNotSaved { get { return "Your edits have not been saved and will be lost if you continue."; } }
        public virtual string Continue { get { return "Continue"; } }
        public virtual string AllocationUpdateSaved { get { return "Allocation Update Saved"; } }
        public virtual string AllocationQuantityInvalid { get { return "Total Quantity must be greater than the Previous Ordered Amount"; } }
        public virtual string DeleteStoreAllocationConfirmationTitle { get { return "Confirm Delete"; } }
        public virtual string DeleteStoreAllocationConfirmationMessage { get { return "This data will be deleted. Are you sure you want to continue?"; } }
        public virtual string DeleteStoreAllocationConfirmationCancelButtonText { get { return "Cancel"; } }
        /// <summary>
        /// The delete confirmation button reads "Continue" rather than "Delete", despite the
        /// property name.
        /// </summary>
        public virtual string DeleteStoreAllocationConfirmationDeleteButtonText { get { return "Continue"; } }
        public virtual string AllocationDeletedSuccessMessage { get { return "Store allocation successfully deleted."; } }
    }
}
