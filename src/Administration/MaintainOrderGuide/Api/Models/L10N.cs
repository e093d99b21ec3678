/*
 * English default texts for the order-guide maintenance page, under the translation key
 * "MaintainOrderGuide". These cover the item grid and its filters, the save and unsaved-edits
 * popups, and the clone dialog. The displayed wording says "Distributor" where the key names say
 * Supplier or Vendor, and "restaurant" where other pages say "store". The text shown to users is
 * the wording that counts.
 */
using Brinofen.Web.UI.Config.Translations;

namespace Brinofen.Web.UI.Areas.Administration.MaintainOrderGuide.Api.Models
{
    [Translation("MaintainOrderGuide")]
    public class L10N
    {
        public virtual string MaintainOrderGuide => "Maintain Order Guide";
        public virtual string SearchItems => "Search Items..";
        /// <summary>
        /// The key is Supplier, but the text shown is "Distributor".
        /// </summary>
        public virtual string Supplier => "Distributor";
        public virtual string GridHeaderCode => "Distributor Item Code";
        public virtual string GridHeaderDescription => "Description";
        public virtual string GridHeaderActive => "Active";
        public virtual string GridNoItemsHaveBeenFound => "No Items have been found";
        public virtual string ActionButtonText => "Actions";
        public virtual string ActionButtonSaveText => "Save";
        public virtual string ItemFilterAll => "All Items";
        public virtual string ItemFilterActive => "Active Items";
        public virtual string ItemFilterInactive => "Inactive Items";
        public virtual string ItemFilterNewItems => "New Items";
        public virtual string ItemFilterSearchText => "Search items..";
        /// <summary>
        /// Texts for the popup shown when leaving the page with unsaved edits.
        /// </summary>
        public virtual string IsDirtyPopupDiscardOrderGuideEdits => "Discard Order Guide Edits";
        public virtual string IsDirtyPopupEditsHaveNotBeenSaved => "Your edits have not been saved and will be lost if you leave this page.";
        public virtual string IsDirtyPopupContinueButtonText => "Continue";
        public virtual string NoVendorsForEntity => "No distributors for store";
        /// <summary>
        /// The save confirmation warns that unchecked distributor items are removed, so saving can
        /// delete items and does not only add them.
        /// </summary>
        public virtual string SaveWarningMessage => "Submitting this form will remove all unchecked Distributor Items from your Order. Click OK to continue.";
        public virtual string SaveConfirmationTitle => "Warning";
        public virtual string SaveConfirmationCancelButtonText => "Cancel";
        public virtual string SaveConfirmationConfirmButtonText => "Continue";
        public virtual string SaveSuccessMessage => "The items have been updated successfully.";
        public virtual string SaveErrorMessage => "The items could not be updated. Please contact your administrator.";
        public virtual string ActionButtonCloneText => "Clone Order Guide";
        public virtual string ActionButtonCloneTextAbbr => "Clone";
        /// <summary>
        /// Labels for the clone dialog, which copies distributor information between restaurants.
        /// </summary>
        public virtual string CloneModalSourceEntityLabel => "Clone from restaurant:";
        public virtual string CloneModalDestinationEntityLabel => "Clone to restaurant:";
        public virtual string CloneModalFilterVendorsLabel => "Filter distributors:";
        public virtual string CloneModalSearchFilterPlaceHolder => "Search Distributors..";
        public virtual string CloneModalNoVendorsHaveBeenFoundMessage => "No distributors found for the selected restaurant.";
        public virtual string CloneModalCancelButtonText => "Cancel";
        public virtual string CloneModalCloneButtonText => "Clone";
        /// <summary>
        /// {0} is the source restaurant and {1} is the destination, as in "from 'A' to 'B'".
        /// </summary>
        public virtual string CloneModalCloneSuccessMessage => "Successfully cloned the selected distributor(s) information from '{0}' to '{1}'.";
    }
}
