/*
 * English default texts for the copy-item-settings page and its confirmation and result popups,
 * under the translation key "ItemSettings".
 */
using Brinofen.Web.UI.Config.Translations;

namespace Brinofen.Web.UI.Areas.Administration.ItemSettings.Api.Models
{
    [Translation("ItemSettings")]
    public class L10N
    {
        public virtual string MainMenuTitle => "Copy Item Settings";
        public virtual string PageTitle => "Copy Item Settings";
        public virtual string HeaderSaveButton => "Save";
        public virtual string HeaderBackButton => "Back";
        public virtual string HeaderCopyButton => "Copy";
        public virtual string SelectStoreDropdownLabel => "Copy from store";
        public virtual string DestinationEntityLabel => "Copy to store";
        public virtual string CopyUPTFromSourceLabel => "Copy UPT from Source Store.";
        public virtual string CopySafetyStockFromSourceLabel => "Copy Safety Stock from Source Store.";
        /// <summary>
        /// {0} is the source store and {1} is the destination store, the same order as in
        /// CopyConfirmationMessage.
        /// </summary>
        public virtual string CopyPopupSuccessMessage => "Successfully copied from store '{0}' to store '{1}'.";
        public virtual string CopyPopupErrorMessage => "There was an error, please contact your administrator.";
        public virtual string CopyConfirmationMessage => "You are about to copy item settings from '{0}' to '{1}'. This operation cannot be un-done. Please confirm to continue.";
        public virtual string CopyConfirmationTitle => "Copy Item Settings";
        public virtual string CopyConfirmationContinueButtonText => "Continue";
        public virtual string CopyConfirmationCancelButtonText => "Cancel";
    }
}
