/*
 * Default English strings for the employee setup screen, registered under the Employees
 * translation key; each property is virtual, so a subclass can replace text one label at a time.
 * The strings cover navigation and page titles, search and filter text, employee form labels, a
 * lose-changes confirmation dialog and a set-password modal.
 */
using Brinofen.Web.UI.Config.Translations;

namespace Brinofen.Web.UI.Areas.Utilities.Employees.Api.Models
{
    [Translation("Employees")]
    public class L10N
    {
        public virtual string UtilitiesMenuMainNavigation { get { return "Utilities"; } }

        public virtual string EmployeesSubMenuLabel { get { return "Employee Setup"; } }

        /// <summary>
        /// FindGroup and SearchGroupPlaceholderText return the same text but are separate keys, so
        /// each can be translated independently.
        /// </summary>
        public virtual string FindGroup { get { return "Find Group"; } }

        public virtual string PageTitle { get { return "Employee Setup"; } }

        public virtual string HeaderSaveButtonText { get { return "Save"; } }

        public virtual string SearchUserPlaceholderText { get { return "Find User"; } }

        /// <summary>
        /// Inactive employees are labelled "Terminated" in both filter texts and in
        /// FormUserStatusInactiveLabel.
        /// </summary>
        public virtual string FilterHideInactiveText { get { return "Hide Terminated Employees"; } }

        public virtual string FilterShowInactiveText { get { return "Show Terminated Employees"; } }

        public virtual string FilterStoreLevelText { get { return "Store"; } }

        public virtual string FilterCorporateLevelText { get { return "Corporate"; } }

        /// <summary>
        /// Shares its text with SearchGroupNoMatchesText; the user and group searches keep separate
        /// keys.
        /// </summary>
        public virtual string SearchUserNoMatchesText { get { return "No matches found."; } }

        public virtual string FormLastNameLabel { get { return "Last Name"; } }

        public virtual string FormFirstNameLabel { get { return "First Name"; } }

        public virtual string FormEmployeeNumberLabel { get { return "Employee Number"; } }

        public virtual string FormEmployeeStatusLabel { get { return "Status"; } }

        public virtual string FormUserNameLabel { get { return "User Name"; } }

        public virtual string FormUserStatusActiveLabel { get { return "Active"; } }

        public virtual string FormUserStatusInactiveLabel { get { return "Terminated"; } }

        public virtual string FormSecurityGroupsLabel { get { return "Security Groups"; } }

        /// <summary>
        /// The four ConfirmLoseChanges strings make up one dialog: title, message, cancel button
        /// and continue button.
        /// </summary>
        public virtual string ConfirmLoseChangesTitle { get { return "Confirm Lose Changes?"; } }

        public virtual string ConfirmLoseChangesMessage { get { return "The changes you made will be lost if you switch to another employee. Would you like to continue?"; } }

        public virtual string ConfirmLoseChangesCancelButtonText { get { return "Cancel"; } }

        public virtual string ConfirmLoseChangesContinueButtonText { get { return "OK"; } }

        public virtual string SearchGroupPlaceholderText { get { return "Find Group"; } }

        public virtual string SearchGroupNoMatchesText { get { return "No matches found."; } }

        public virtual string SavePopupMessageText { get { return "Employee details successfully updated."; } }

        public virtual string UserListCurrentUserTitleText { get { return "This is you!"; } }

        public virtual string GroupItemReadOnlyTitleText { get { return "Read-only"; } }

        public virtual string Language { get { return "Language"; } }

        public virtual string SetPasswordButtonText { get { return "Set User Password";  } }

        public virtual string SetPasswordModalHeaderText { get { return "Change User Logon Details";  } }

        public virtual string SetPasswordModalEmployeeNameLabel { get { return "Employee Name"; } }

        public virtual string SetPasswordModalUserNameLabel { get { return "User Name"; } }

        public virtual string SetPasswordModalNewPasswordLabel { get { return "New Password"; } }

        /// <summary>
        /// The 6–50 character range is only display text here; nothing in this class enforces it.
        /// </summary>
        public virtual string SetPasswordModalNewPasswordPlaceholderText { get { return "(6-50 characters)"; } }

        public virtual string SetPasswordModalConfirmPasswordLabel { get { return "Confirm Password"; } }

        /// <summary>
        /// A separate label from the new and confirm password fields; its placeholder asks for the
        /// signed-in user's own password.
        /// </summary>
        public virtual string SetPasswordModalAuthPasswordLabel { get {  return "Authorization Password"; } }

        public virtual string SetPasswordModalAuthPasswordPlaceholderText { get { return "Your Password"; } }

        public virtual string SetPasswordModalConfirmButtonText { get { return "Update"; } }

        public virtual string SetPasswordModalCancelButtonText { get { return "Cancel"; } }

        /// <summary>
        /// The success and error popups of the set-password modal are separate keys, so each
        /// outcome has its own text.
        /// </summary>
        public virtual string SetPasswordModalSavePopupMessageText { get {  return "Employee password successfully updated.";  } }

        public virtual string SetPasswordModalSavePopupErrorText { get { return "Employee password could not be updated."; } }
    }
}
