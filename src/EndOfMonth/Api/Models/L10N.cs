/*
 * Supplies the English display texts for an end-of-month checklist screen. These cover page
 * titles, button captions, confirmation dialogs, per-task headings with their passed and
 * not-passed messages, success notices, table column headers and a long list of account labels.
 * Every member is a read-only virtual property whose getter returns a string literal. The class
 * has no fields, constructor or shared state, so calls may happen in any order and each call
 * returns the same text. A few texts are format templates with numbered placeholders, and several
 * contain HTML markup, which places requirements on how callers use them.
 */
using System;
using Brinofen.Web.UI.Config.Translations;

namespace Brinofen.Web.UI.Areas.EndOfMonth.Api.Models
{
    /// <summary>
    /// Every getter below is virtual and returns a fixed English literal, so a derived class can
    /// replace any single text while inheriting the rest. No getter reads any state, so the values
    /// never differ between calls or between instances.
    /// </summary>
    [Translation("EndOfMonth")]
    public class L10N
    {
        #region "Global Keys"

        /// <summary>
        /// Texts in this region are generic captions for the page frame, the task grid and the
        /// confirm-delete and discard-changes dialogs. Unlike the task texts further down they
        /// carry no task prefix, so one edit here changes what every caller of that property gets.
        /// </summary>
        public virtual string MarkMonthEndPageTitle
        {
            get { return "Mark End of Month"; }
        }

        public virtual string MarkMonthEndTaskName
        {
            get { return "Task"; }
        }

        public virtual string MarkMonthEndTaskDescription
        {
            get { return "Notes"; }
        }

        public virtual string MarkMonthEndTaskStatus
        {
            get { return "Status"; }
        }

        /// <summary>
        /// Returns "Complete", the same literal as MarkMonthEndSectionComplete further down. The
        /// two are separate members, so overriding or translating one leaves the other unchanged.
        /// </summary>
        public virtual string MarkMonthEndComplete
        {
            get { return "Complete"; }
        }

        public virtual string MarkMonthEndReviewTask
        {
            get { return "Review Task"; }
        }

        public virtual string MarkMonthEndRefreshTask
        {
            get { return "Refresh"; }
        }

        public virtual string MarkMonthEndUpdate
        {
            get { return "Update"; }
        }

        /// <summary>
        /// This title, the EditsHaveNotBeenSaved warning and the Continue caption below read as one
        /// dialog about leaving with unsaved edits. A derived class that changes one of them has to
        /// keep the other two consistent by hand, since nothing links them.
        /// </summary>
        public virtual string DiscardEOMChanges
        {
            get { return "Discard Mark End of Month Changes"; }
        }

        public virtual string EditsHaveNotBeenSaved
        {
            get { return "Your edits have not been saved and will be lost if you leave this page."; }
        }

        public virtual string Continue
        {
            get { return "Continue"; }
        }

        /// <summary>
        /// Title and message of a delete confirmation. The message has no placeholder, so it cannot
        /// name the item being deleted.
        /// </summary>
        public virtual string ConfirmDeleteTitle
        {
            get { return "Confirm Delete"; }
        }

        public virtual string ConfirmDeleteMessage
        {
            get { return "This data will be deleted. Are you sure you want to continue?"; }
        }

        #endregion


        #region "EOM Checklist Set-up"
        /// <summary>
        /// A message about failing to retrieve information. It has no placeholders, so it can be
        /// shown as is without formatting.
        /// </summary>
        public virtual string EOM_WebServiceFailed
        {
            get { return "Unable to retrieve this information due to a web service failure."; }
        }

        /// <summary>
        /// Each checklist item follows one naming pattern: a base property holding the heading,
        /// then _Passed and _NotPassed variants for the two states, and usually a
        /// ...CompleteSuccess or ...SaveSuccess notice. Daily Sales is the first such group. Its
        /// NotPassed text refers to "the days below", so it reads as the lead-in to a list shown
        /// after it.
        /// </summary>
        public virtual string EOM_DailySales
        {
            get { return "Daily Sales"; }
        }

        public virtual string EOM_DailySales_Passed
        {
            get { return "All days for the month have been finalized."; }
        }

        public virtual string EOM_DailySales_NotPassed
        {
            get { return "You must finalize the days below in order to complete the task."; }
        }

        /// <summary>
        /// Inventory Counts group with the same heading, passed and not-passed layout as Daily
        /// Sales, but without its own success notice.
        /// </summary>
        public virtual string EOM_InventoryCounts
        {
            get { return "Inventory Counts"; }
        }

        public virtual string EOM_InventoryCounts_Passed
        {
            get { return "Monthly count complete."; }
        }

        public virtual string EOM_InventoryCounts_NotPassed
        {
            get { return "You must complete the monthly count."; }
        }

        /// <summary>
        /// The Giveaways group adds a completion notice after the passed and not-passed pair.
        /// </summary>
        public virtual string EOM_Giveaways
        {
            get { return "Giveaways"; }
        }

        public virtual string EOM_Giveaways_Passed
        {
            get { return "All Giveaways have been entered."; }
        }

        public virtual string EOM_Giveaways_NotPassed
        {
            get { return "Please ensure that all Giveaways have been entered in InFORM."; }
        }

        public virtual string EOM_GiveawaysCompleteSuccess
        {
            get { return "Giveaways completed successfully."; }
        }

        public virtual string EOM_SupplierInvoices
        {
            get { return "Supplier Invoices"; }
        }

        public virtual string EOM_SupplierInvoices_Passed
        {
            get { return "All Supplier Invoices have been processed."; }
        }

        /// <summary>
        /// Tells the user to review "the following", so it introduces a list shown after it. The
        /// column captions for that list are the InvNumber, InvAmount, InvPayTo and InvReason texts
        /// below.
        /// </summary>
        public virtual string EOM_SupplierInvoices_NotPassed
        {
            get { return "Please review the following and correct as needed."; }
        }


        /// <summary>
        /// Contains an HTML anchor with escaped quotes, so it has to be rendered as markup, or the
        /// tags appear literally. It has no braces, so passing it through string.Format returns it
        /// unchanged.
        /// </summary>
        public virtual string EOM_SupplierInvoices_ExternalInstruction
        {
            get { return "Please go to <a href=\"http://www.google.com\">Restaurant Expenses</a> to review and resolve all outstanding invoices."; }
        }

        /// <summary>
        /// Column captions for the supplier invoice list, in the order number, amount, payee,
        /// reason.
        /// </summary>
        public virtual string EOM_SupplierInvoices_InvNumber
        {
            get { return "Invoice Number"; }
        }

        public virtual string EOM_SupplierInvoices_InvAmount
        {
            get { return "Amount"; }
        }

        public virtual string EOM_SupplierInvoices_InvPayTo
        {
            get { return "Pay To"; }
        }

        public virtual string EOM_SupplierInvoices_InvReason
        {
            get { return "Reason"; }
        }

        public virtual string EOM_SupplierInvoicesCompleteSuccess
        {
            get { return "Supplier Invoices completed successfully."; }
        }

        /// <summary>
        /// Section-level captions. MarkMonthEndSectionSave and MarkMonthEndRecordSave both return
        /// "Save", and this one matches MarkMonthEndComplete, but each is a distinct member, so
        /// section and record buttons can be relabelled independently.
        /// </summary>
        public virtual string MarkMonthEndSectionComplete
        {
            get { return "Complete"; }
        }

        public virtual string MarkMonthEndSectionSave
        {
            get { return "Save"; }
        }

        public virtual string MarkMonthEndSectionAdd
        {
            get { return "Add"; }
        }

        public virtual string MarkMonthEndRecordSave
        {
            get { return "Save"; }
        }

        /// <summary>
        /// Record-level captions for cancelling, editing and deleting a single entry. The Delete
        /// caption pairs naturally with the ConfirmDeleteTitle and ConfirmDeleteMessage dialog
        /// texts near the top.
        /// </summary>
        public virtual string MarkMonthEndRecordCancel
        {
            get { return "Cancel"; }
        }

        public virtual string MarkMonthEndRecordEdit
        {
            get { return "Edit"; }
        }

        public virtual string MarkMonthEndRecordDelete
        {
            get { return "Delete"; }
        }
        #endregion

        #region "EOM Checklist"

        public virtual string EOM_Notes
        {
            get { return "Month End Notes"; }
        }

        /// <summary>
        /// Template with one placeholder, {0}, for the text placed before "End of Month". For
        /// example, string.Format(EOM_Splash, "March") yields "March End of Month". Calling Format
        /// with no argument throws a FormatException, while extra arguments are ignored.
        /// </summary>
        public virtual string EOM_Splash
        {
            get { return "{0} End of Month"; }
        }

        public virtual string CompleteEndOfMonth
        {
            get { return "Mark Month End"; }
        }

        /// <summary>
        /// Success and failure notices for the final month-end action. Neither has a placeholder,
        /// so no detail about the cause of a failure can be inserted.
        /// </summary>
        public virtual string EndOfMonthSaved
        {
            get { return "End Of Month Completed Successfully"; }
        }

        public virtual string EndOfMonthFailed
        {
            get { return "End Of Month failed"; }
        }

        /// <summary>
        /// Heading that pairs with the EOMIntroText body below.
        /// </summary>
        public virtual string EOMIntroHeaderText
        {
            get { return "Welcome to the Northwind End of Month Application"; }
        }

        /// <summary>
        /// Multi-paragraph HTML body made of paragraphs, an inline-styled anchor that opens in a
        /// new browsing context through target="_blank", and contact details. It must be rendered
        /// as markup. It holds no braces, so formatting it cannot fail today, but adding a literal
        /// brace later would make any string.Format call on it throw.
        /// </summary>
        public virtual string EOMIntroText
        {
            get { return "<p>This Application will assist you in checking the status of your End of Month processing.</p><p>Restaurants with key drop deliveries ONLY: Please use the link below to enter the invoice number of the last delivery you received (and inventoried) this month to ensure that food cost is accurately stated. Completing this form will not affect the order in which your FCR is processed.</p><p><a style=\"font-weight: bold;color: #1f366c !important;text-decoration: underline;\" href=\"https://forms.northwind.example/last-distributor-invoice\" target=\"_blank\">Last Distributor Invoice Form</a></p><p>If you have any questions concerning this application or End of Month processing, please contact your Restaurant Accountant. For technical issues, please call the Northwind HELP Line at 1-800-555-0100 ext. 12345.</p>"; }
        }

        /// <summary>
        /// Title, question and two button captions for the confirmation step before month end is
        /// marked. The Continue and Cancel literals repeat ones elsewhere in the class, but each
        /// member is independent.
        /// </summary>
        public virtual string ConfirmEndOfMonthTitle
        {
            get { return "Confirm Mark Month End"; }
        }

        public virtual string ConfirmEndOfMonthMessage
        {
            get { return "Are you sure you want to Mark Month End?"; }
        }

        public virtual string EndOfMonthContinueButtonText
        {
            get { return "Continue"; }
        }

        public virtual string EndOfMonthCancelButtonText
        {
            get { return "Cancel"; }
        }

        /// <summary>
        /// Template whose single placeholder {0} sits inside the anchor's link target, so the
        /// formatted argument becomes part of the href verbatim. For example, an argument of 42
        /// puts 42 exactly where {0} stands. The inline style holds no braces, so {0} is the only
        /// item string.Format reads.
        /// </summary>
        public virtual string EOM_CheckWriter_Link
        {
            get { return "Please use the <a href=\"https://dev.backoffice.northwind.example/invoice/updatelocationaction.do?locationnum={0}\" style=\"font-weight: bold;color: #1257f7 !important;text-decoration: underline;\">Check Writer</a> application for printing invoice checks."; }
        }

        /// <summary>
        /// Has the same shape as EOM_CheckWriter_Link: one placeholder inside the href and the same
        /// formatting rule. The two templates are separate members, so each must be formatted with
        /// its own call.
        /// </summary>
        public virtual string EOM_SupplierPayments_Link
        {
            get { return "Please use the <a href=\"https://dev.backoffice.northwind.example/check/updateLocation.do?locationNum={0}\" style=\"font-weight: bold;color: #1257f7 !important;text-decoration: underline;\">Supplier Payments</a> application for entering payments."; }
        }

        /// <summary>
        /// Failure notice for the month-end closing call, distinct from EOM_WebServiceFailed, which
        /// covers retrieving checklist information.
        /// </summary>
        public virtual string EOM_PeriodCloseWebServiceFailed
        {
            get { return "There was a communication error while ending the month. Please try again later or contact support for assistance."; }
        }

        /// <summary>
        /// The Passed text ends with a colon, so it reads as the lead-in to an amount displayed
        /// after it. The NotPassed text is a question that prompts for that amount.
        /// </summary>
        public virtual string EOM_WageAccrual
        {
            get { return "Wage Accrual"; }
        }

        public virtual string EOM_WageAccrual_Passed
        {
            get { return "Your total dollar amount of unpaid wages has been recorded:"; }
        }

        public virtual string EOM_WageAccrual_NotPassed
        {
            get { return "What is your total dollar amount of wages unpaid?"; }
        }

        /// <summary>
        /// Takes one placeholder for the day count. For example,
        /// string.Format(EOM_WageAccrualDaysTotal, 3) gives "Please accrue for 3 day(s).", and the
        /// "(s)" covers both one and several days, so no separate singular text exists.
        /// </summary>
        public virtual string EOM_WageAccrualDaysTotal
        {
            get { return "Please accrue for {0} day(s)."; }
        }

        /// <summary>
        /// Takes three placeholders, filled in order {0} {1} thru {2}. With the arguments "March",
        /// "28" and "31" it yields "This includes business dates for March 28 thru 31.". Fewer than
        /// three arguments throws a FormatException.
        /// </summary>
        public virtual string EOM_WageAccrualDateRange
        {
            get { return "This includes business dates for {0} {1} thru {2}."; }
        }

        /// <summary>
        /// Wage Accrual has separate texts for saving and for completing, matching the two actions
        /// the item offers. The same split appears for utility payments, comments, refills, and
        /// accruals and reversals.
        /// </summary>
        public virtual string EOM_WageAccrualSaveSuccess
        {
            get { return "Wage Accrual saved successfully."; }
        }

        public virtual string EOM_WageAccrualCompleteSuccess
        {
            get { return "Wage Accrual completed successfully."; }
        }

        /// <summary>
        /// The heading shown to users is "Utility Payments", while the member names use
        /// UtilityThreshold. Callers refer to the names, and only the returned text reaches the
        /// screen.
        /// </summary>
        public virtual string EOM_UtilityThreshold
        {
            get { return "Utility Payments"; }
        }

        public virtual string EOM_UtilityThreshold_Passed
        {
            get { return "All utility payments are within tolerance levels."; }
        }

        /// <summary>
        /// There are two not-passed messages for this item: this one asks for a reason when a
        /// payment exceeds tolerance. NotPassedAccrual below asks for an accrual amount or a reason
        /// when there is no payment.
        /// </summary>
        public virtual string EOM_UtilityThreshold_NotPassed
        {
            get { return "Input reason payment is beyond tolerance level."; }
        }

        public virtual string EOM_UtilityThreshold_NotPassedAccrual
        {
            get { return "Input accrual amount or reason for no payment."; }
        }

        /// <summary>
        /// Column captions for the utility table: utility, variance and reason.
        /// </summary>
        public virtual string EOM_UtilityThreshold_Utility
        {
            get { return "Utility"; }
        }

        public virtual string EOM_UtilityThreshold_UtilityVariance
        {
            get { return "Variance"; }
        }

        public virtual string EOM_UtilityThreshold_UtilityReason
        {
            get { return "Reason"; }
        }

        /// <summary>
        /// Markup text with the same rendering rule as EOM_SupplierInvoices_ExternalInstruction: it
        /// must be shown as HTML, and it contains no placeholders.
        /// </summary>
        public virtual string EOM_UtilityThreshold_ExternalInstruction
        {
            get { return "Please go to <a href=\"http://www.google.com\">Restaurant Expenses</a> to review and resolve any utility issues."; }
        }

        public virtual string EOM_UtilityThresholdSaveSuccess
        {
            get { return "Utility Payment reasons saved successfully."; }
        }

        public virtual string EOM_UtilityThresholdCompleteSuccess
        {
            get { return "Utility Payment completed successfully."; }
        }

        /// <summary>
        /// Captions for the action column and its choices. Add Accrual and No Payment Required are
        /// the two options that match the NotPassedAccrual prompt.
        /// </summary>
        public virtual string EOM_UtilityThreshold_Action
        {
            get { return "Action"; }
        }

        public virtual string EOM_UtilityThreshold_AmountReason
        {
            get { return "Amount/Reason"; }
        }

        public virtual string EOM_UtilityThreshold_AddAccrual
        {
            get { return "Add Accrual"; }
        }

        public virtual string EOM_UtilityThreshold_NoPaymentRequired
        {
            get { return "No Payment Required"; }
        }

        /// <summary>
        /// Two expense lists, transfers and unpaid items. They share the save, delete and
        /// no-records texts below, but each has its own heading and completion notice.
        /// </summary>
        public virtual string EOM_ExpenseTransfer
        {
            get { return "Expenses to be Transferred"; }
        }

        public virtual string EOM_ExpenseUnpaid
        {
            get { return "Unpaid Invoices/Expense"; }
        }

        /// <summary>
        /// Within each expense list the Passed and NotPassed texts are the same sentence, so on
        /// these items the text alone does not show which state applies. Editing one member does
        /// not change its partner.
        /// </summary>
        public virtual string EOM_ExpenseTransfer_Passed
        {
            get { return "Please enter all expenses that should be applied to a different restaurant."; }
        }

        public virtual string EOM_ExpenseTransfer_NotPassed
        {
            get { return "Please enter all expenses that should be applied to a different restaurant."; }
        }

        public virtual string EOM_ExpenseUnpaid_Passed
        {
            get { return "Please enter all unpaid invoices or expenses that should be recognized this month."; }
        }

        public virtual string EOM_ExpenseUnpaid_NotPassed
        {
            get { return "Please enter all unpaid invoices or expenses that should be recognized this month."; }
        }

        /// <summary>
        /// The transfer list has a Restaurant Name column that the unpaid list lacks. The shared
        /// column captions are duplicated per list so each list can be relabelled on its own.
        /// </summary>
        public virtual string EOM_ExpenseTransfer_Unit
        {
            get { return "Restaurant Name"; }
        }

        public virtual string EOM_ExpenseTransfer_Category
        {
            get { return "Category"; }
        }

        public virtual string EOM_ExpenseTransfer_Description
        {
            get { return "Description"; }
        }

        public virtual string EOM_ExpenseTransfer_Amount
        {
            get { return "Amount"; }
        }

        public virtual string EOM_ExpenseUnpaid_Category
        {
            get { return "Category"; }
        }

        public virtual string EOM_ExpenseUnpaid_Description
        {
            get { return "Description"; }
        }

        public virtual string EOM_ExpenseUnpaid_Amount
        {
            get { return "Amount"; }
        }

        /// <summary>
        /// Single empty-table message, not tied to either expense list.
        /// </summary>
        public virtual string EOM_Expense_NoRecordsToDisplay
        {
            get { return "No records to display."; }
        }

        public virtual string EOM_ExpenseSaveSuccess
        {
            get { return "Expense saved successfully."; }
        }

        public virtual string EOM_ExpenseDeleteSuccess
        {
            get { return "Expense deleted successfully."; }
        }

        public virtual string EOM_ExpenseTransferCompleteSuccess
        {
            get { return "Expenses to be Transferred completed successfully."; }
        }

        public virtual string EOM_ExpenseUnpaidCompleteSuccess
        {
            get { return "Unpaid Invoices/Expense completed successfully."; }
        }

        /// <summary>
        /// The Reports group adds a table header, an empty-configuration message, a download button
        /// caption and a notice shown after the download is queued, alongside the usual passed,
        /// not-passed and completion texts.
        /// </summary>
        public virtual string EOM_Reports
        {
            get { return "EOM Reports"; }
        }

        public virtual string EOM_Reports_Passed
        {
            get { return "Reports have been generated."; }
        }

        public virtual string EOM_Reports_NotPassed
        {
            get { return "Select the reports you want to include in the download."; }
        }

        public virtual string EOM_Reports_TableHeader
        {
            get { return "Report Name"; }
        }

        public virtual string EOM_Reports_NoReportsConfigured
        {
            get { return "No reports configured for End Of Month."; }
        }

        public virtual string EOM_Reports_DownloadReportsButtonText
        {
            get { return "Download Reports"; }
        }

        public virtual string EOM_Reports_DownloadSuccessPopupText
        {
            get { return "Reports have been queued in the Download Center."; }
        }

        public virtual string EOM_Reports_CompleteSuccessMessage
        {
            get { return "Reports completed successfully."; }
        }

        /// <summary>
        /// Comments group. EOM_CommentsLastEditedBy below ends with a colon, so it is a label for
        /// an editor's name appended after it.
        /// </summary>
        public virtual string EOM_Comments
        {
            get { return "Comments"; }
        }

        public virtual string EOM_Comments_Passed
        {
            get { return "Comments entered."; }
        }

        public virtual string EOM_Comments_NotPassed
        {
            get { return "Please enter EOM Comments."; }
        }

        public virtual string EOM_CommentsCompleteSuccess
        {
            get { return "Comments completed successfully."; }
        }

        public virtual string EOM_CommentsSaveSuccess
        {
            get { return "Comments saved successfully."; }
        }

        public virtual string EOM_CommentsLastEditedBy
        {
            get { return "Last Edited By:"; }
        }

        /// <summary>
        /// The Refills NotPassed text asks for a percentage, so the value entered for this item is
        /// a share of drinks rather than an amount.
        /// </summary>
        public virtual string EOM_Refills
        {
            get { return "Refills"; }
        }

        public virtual string EOM_Refills_Passed
        {
            get { return "Refills entered."; }
        }

        public virtual string EOM_Refills_NotPassed
        {
            get { return "Please enter percentage of drinks believed to be Refills."; }
        }

        public virtual string EOM_RefillsCompleteSuccess
        {
            get { return "Refills completed successfully."; }
        }

        public virtual string EOM_RefillsSaveSuccess
        {
            get { return "Refills saved successfully."; }
        }

        /// <summary>
        /// Both the Passed and NotPassed texts of this group contain &lt;br/&gt; line breaks and
        /// must be rendered as HTML. They explain the Accrue, Reverse and recurring choices that
        /// the option labels below name.
        /// </summary>
        public virtual string EOM_AccrualsAndReversals
        {
            get { return "Accruals And Reversals"; }
        }

        public virtual string EOM_AccrualsAndReversals_Passed
        {
            get { return "Accrue: Any amounts or percentages will be charged to your FCR/P&L this month.<br/>Reverse: Any amounts or percentages will be credited to your FCR/P&L this month.<br/>Reoccur Monthly: Select if you want to continue the accrual in a future month(s)."; }
        }

        public virtual string EOM_AccrualsAndReversals_NotPassed
        {
            get { return "Accrue: Any amounts or percentages will be charged to your FCR/P&L this month.<br/>Reverse: Any amounts or percentages will be credited to your FCR/P&L this month.<br/>Reoccur Monthly: Select if you want to continue the accrual in a future month(s)."; }
        }

        public virtual string EOM_AccrualsAndReversalsCompleteSuccess
        {
            get { return "Accruals And Reversals completed successfully."; }
        }

        public virtual string EOM_AccrualsAndReversalsSaveSuccess
        {
            get { return "Accruals And Reversals saved successfully."; }
        }

        public virtual string EOM_AccrualsAndReversalsDeleteSuccess
        {
            get { return "Accruals And Reversals deleted successfully."; }
        }

        /// <summary>
        /// Column captions for the accruals table: action, measure, amount and account.
        /// </summary>
        public virtual string EOM_AccrualsAndReversals_Action
        {
            get { return "Action"; }
        }

        public virtual string EOM_AccrualsAndReversals_Measure
        {
            get { return "Measure"; }
        }

        public virtual string EOM_AccrualsAndReversals_Amount
        {
            get { return "Amount"; }
        }

        public virtual string EOM_AccrualsAndReversals_Account
        {
            get { return "Account"; }
        }

        public virtual string EOM_AccrualsAndReversals_ShowNextMonth
        {
            get { return "Show Next Month"; }
        }

        /// <summary>
        /// Option labels. Accrue and Reverse fill the action column, while % Of Sales, % Of Net
        /// Profit and Dollars fill the measure column.
        /// </summary>
        public virtual string EOM_Accrue
        {
            get { return "Accrue"; }
        }

        public virtual string EOM_Reverse
        {
            get { return "Reverse"; }
        }

        public virtual string EOM_PercentOfSales
        {
            get { return "% Of Sales"; }
        }

        public virtual string EOM_PercentOfNetProfit
        {
            get { return "% Of Net Profit"; }
        }

        public virtual string EOM_Dollars
        {
            get { return "Dollars"; }
        }

        /// <summary>
        /// Accrual labels kept outside the account list. EOM_PartyOutingAccrual returns the same
        /// text as EOM_Account_1185, but the two are separate members.
        /// </summary>
        public virtual string EOM_BonusVacationAccrual
        {
            get { return "Bonus/Vacation Accrual"; }
        }

        public virtual string EOM_PartyOutingAccrual
        {
            get { return "Party/Outing Accrual"; }
        }

        //Accounts Start
        public virtual string EOM_Account_1001
        {
            // Account labels begin here. Each property's numeric suffix appears only in its member
            // name, and nothing in this class maps a number to a label or lists the accounts, so
            // adding an account means adding a property.
            get { return "Accounts Received"; }
        }

        public virtual string EOM_Account_1004
        {
            get { return "Bank Charges"; }
        }

        public virtual string EOM_Account_1007
        {
            get { return "Cash Shortage"; }
        }

        public virtual string EOM_Account_1009
        {
            get { return "Change Fund"; }
        }

        public virtual string EOM_Account_1010
        {
            get { return "Cleaning Supplies"; }
        }

        public virtual string EOM_Account_1012
        {
            get { return "Consultant Draw"; }
        }

        public virtual string EOM_Account_1013
        {
            get { return "Crown Tax"; }
        }

        public virtual string EOM_Account_1014
        {
            get { return "Customer Refund"; }
        }

        public virtual string EOM_Account_1018
        {
            get { return "Dues & Subscriptions"; }
        }

        public virtual string EOM_Account_1020
        {
            get { return "Electricity"; }
        }

        public virtual string EOM_Account_1026
        {
            get { return "Gas (Utility)"; }
        }

        public virtual string EOM_Account_1027
        {
            get { return "General Miscellaneous"; }
        }

        public virtual string EOM_Account_1030
        {
            get { return "Grand Opening Advance"; }
        }

        public virtual string EOM_Account_1031
        {
            get { return "Health Insurance - Employees"; }
        }

        public virtual string EOM_Account_1033
        {
            get { return "Program Incentive"; }
        }

        public virtual string EOM_Account_1036
        {
            get { return "Kitchen Supplies"; }
        }

        public virtual string EOM_Account_1037
        {
            get { return "Labor/Wages"; }
        }

        public virtual string EOM_Account_1038
        {
            get { return "License"; }
        }

        public virtual string EOM_Account_1039
        {
            get { return "Linen"; }
        }

        public virtual string EOM_Account_1043
        {
            get { return "Meals & Entertainment"; }
        }

        public virtual string EOM_Account_1044
        {
            get { return "Office Supplies"; }
        }

        public virtual string EOM_Account_1045
        {
            get { return "Operator Develop Expense"; }
        }

        public virtual string EOM_Account_1047
        {
            get { return "Miscellaneous Income"; }
        }

        public virtual string EOM_Account_1050
        {
            get { return "Pest Control"; }
        }

        public virtual string EOM_Account_1052
        {
            get { return "R&M General - Other"; }
        }

        public virtual string EOM_Account_1054
        {
            get { return "NEXT Expense"; }
        }

        public virtual string EOM_Account_1056
        {
            get { return "Phone-Landline/Internet/Wifi"; }
        }

        public virtual string EOM_Account_1058
        {
            get { return "Overpayment"; }
        }

        public virtual string EOM_Account_1060
        {
            get { return "Trash Service"; }
        }

        public virtual string EOM_Account_1062
        {
            get { return "Travel"; }
        }

        public virtual string EOM_Account_1063
        {
            get { return "Uniforms"; }
        }

        public virtual string EOM_Account_1065
        {
            get { return "Unit Advertising"; }
        }

        public virtual string EOM_Account_1066
        {
            get { return "Water and Sewage"; }
        }

        public virtual string EOM_Account_1072
        {
            get { return "Prepaid Maintenance Contract"; }
        }

        public virtual string EOM_Account_1074
        {
            get { return "Music Expense"; }
        }

        public virtual string EOM_Account_1078
        {
            get { return "Replacement Check"; }
        }

        public virtual string EOM_Account_1079
        {
            get { return "Employee Retirement (Match)"; }
        }

        public virtual string EOM_Account_1092
        {
            get { return "Security Expense"; }
        }
        public virtual string EOM_Account_1096
        {
            get { return "Operator cell phone"; }
        }

        public virtual string EOM_Account_1097
        {
            get { return "NSF Check Collection"; }
        }

        public virtual string EOM_Account_1101
        {
            get { return "Catering Mileage and Expenses"; }
        }

        public virtual string EOM_Account_1102
        {
            get { return "Commissions Paid on Sales"; }
        }

        public virtual string EOM_Account_1104
        {
            get { return "MAP Activation/Promotion"; }
        }

        public virtual string EOM_Account_1105
        {
            get { return "MLM Business Expenses"; }
        }

        public virtual string EOM_Account_1108
        {
            get { return "MLM Production Expenses"; }
        }

        public virtual string EOM_Account_1110
        {
            get { return "Network Services"; }
        }

        public virtual string EOM_Account_1112
        {
            get { return "Offsite Space/Storage"; }
        }

        public virtual string EOM_Account_1118
        {
            get { return "NW Card Cash Back"; }
        }

        public virtual string EOM_Account_1119
        {
            get { return "Local Co-Op Account"; }
        }

        public virtual string EOM_Account_1142
        {
            get { return "Voluntary Benefits"; }
        }

        public virtual string EOM_Account_1143
        {
            get { return "Oil Receipts"; }
        }

        public virtual string EOM_Account_1144
        {
            get { return "Employee Retirement (Payroll)"; }
        }

        public virtual string EOM_Account_1146
        {
            get { return "Other Rent"; }
        }

        public virtual string EOM_Account_1148
        {
            get { return "Rest. Adv - In-Rest. Non-Event"; }
        }

        public virtual string EOM_Account_1149
        {
            get { return "Rest. Adv - Outside Non-Event"; }
        }

        public virtual string EOM_Account_1150
        {
            get { return "Rest. Adv - Fundraisers"; }
        }

        public virtual string EOM_Account_1151
        {
            get { return "Rest. Adv - In-Rest. Events"; }
        }

        public virtual string EOM_Account_1152
        {
            get { return "Rest. Adv - Outside Events"; }
        }

        public virtual string EOM_Account_1153
        {
            get { return "Team Member Training Expense"; }
        }

        public virtual string EOM_Account_1154
        {
            get { return "R&M Equip - Beverage"; }
        }

        public virtual string EOM_Account_1155
        {
            get { return "R&M Equip - Drive-Thru Equip"; }
        }

        public virtual string EOM_Account_1156
        {
            get { return "R&M Equip - Food Prep/Hold"; }
        }

        public virtual string EOM_Account_1157
        {
            get { return "R&M Equip - Grill"; }
        }

        public virtual string EOM_Account_1158
        {
            get { return "R&M Equip - Ice Cream"; }
        }

        public virtual string EOM_Account_1159
        {
            get { return "R&M Equip - Ice Machine"; }
        }

        public virtual string EOM_Account_1160
        {
            get { return "R&M Equip - I.T."; }
        }

        public virtual string EOM_Account_1161
        {
            get { return "R&M Equip - Miscellaneous"; }
        }

        public virtual string EOM_Account_1162
        {
            get { return "R&M Equip - Music"; }
        }

        public virtual string EOM_Account_1163
        {
            get { return "R&M Equip - Open Fryer"; }
        }

        public virtual string EOM_Account_1164
        {
            get { return "R&M Equip - Pressure Fryer"; }
        }

        public virtual string EOM_Account_1165
        {
            get { return "R&M Equip - Prev/Sched Maint"; }
        }

        public virtual string EOM_Account_1166
        {
            get { return "R&M Equip - Walk-in Frig/Frzr"; }
        }

        public virtual string EOM_Account_1167
        {
            get { return "R&M Equip - Frig/Freezer/Thaw"; }
        }

        public virtual string EOM_Account_1168
        {
            get { return "R&M Equip - Security"; }
        }

        public virtual string EOM_Account_1169
        {
            get { return "R&M Equip - Shelving"; }
        }

        public virtual string EOM_Account_1170
        {
            get { return "R&M Equip - Water Filtration"; }
        }

        public virtual string EOM_Account_1171
        {
            get { return "R&M Bldg - Door/Glass/Hardware"; }
        }

        public virtual string EOM_Account_1172
        {
            get { return "R&M Bldg - Electrical"; }
        }

        public virtual string EOM_Account_1173
        {
            get { return "R&M Bldg - Exhaust"; }
        }

        public virtual string EOM_Account_1174
        {
            get { return "R&M Bldg - HVAC"; }
        }

        public virtual string EOM_Account_1175
        {
            get { return "R&M Bldg - Finishes/Paint"; }
        }

        public virtual string EOM_Account_1176
        {
            get { return "R&M Bldg - Landscp/Lawn/Irrig"; }
        }

        public virtual string EOM_Account_1177
        {
            get { return "R&M Bldg - Lighting"; }
        }

        public virtual string EOM_Account_1178
        {
            get { return "R&M Bldg - Miscellaneous"; }
        }

        public virtual string EOM_Account_1179
        {
            get { return "R&M Bldg - Playground"; }
        }

        public virtual string EOM_Account_1180
        {
            get { return "R&M Bldg - Plumbing"; }
        }

        public virtual string EOM_Account_1181
        {
            get { return "R&M Bldg - Seating"; }
        }

        public virtual string EOM_Account_1182
        {
            get { return "R&M Bldg - Signage"; }
        }

        public virtual string EOM_Account_1183
        {
            get { return "R&M Bldg - Prev/Sched Maint"; }
        }

        public virtual string EOM_Account_1184
        {
            get { return "Heritage House Charged Tips"; }
        }

        /// <summary>
        /// Returns the same text as EOM_PartyOutingAccrual, yet each can be overridden separately,
        /// so the two labels may come to differ.
        /// </summary>
        public virtual string EOM_Account_1185
        {
            get { return "Party/Outing Accrual"; }
        }

        public virtual string EOM_Account_1186
        {
            get { return "Foundry Agency"; }
        }

        /// <summary>
        /// This label contains an en dash rather than a hyphen, as do several operator insurance
        /// labels below. The file must stay saved in an encoding that preserves those characters,
        /// or the displayed text changes.
        /// </summary>
        public virtual string EOM_Account_1191
        {
            get { return "Office Space – Utilities"; }
        }

        public virtual string EOM_Account_1193
        {
            get { return "Operator Development Travel"; }
        }

        public virtual string EOM_Account_1194
        {
            get { return "Party/Outing Expense"; }
        }

        public virtual string EOM_Account_1195
        {
            get { return "Utility Efficiency Rebate"; }
        }

        public virtual string EOM_Account_1196
        {
            get { return "Beverage Catering Commissions"; }
        }

        public virtual string EOM_Account_1197
        {
            get { return "HeritageHouse-Other Cash Received"; }
        }

        public virtual string EOM_Account_1198
        {
            get { return "Operator Overdrawn Balance"; }
        }

        public virtual string EOM_Account_1199
        {
            get { return "Property Tax"; }
        }

        public virtual string EOM_Account_1201
        {
            get { return "NEXT Reimbursements"; }
        }

        public virtual string EOM_Account_1203
        {
            get { return "Team Member cell phone"; }
        }

        public virtual string EOM_Account_1205
        {
            get { return "Other Team Member benefits"; }
        }

        public virtual string EOM_Account_1207
        {
            get { return "Catering Delivery Vehicle Exp"; }
        }

        public virtual string EOM_Account_1208
        {
            get { return "Team Member Education Assist"; }
        }

        public virtual string EOM_Account_1210
        {
            get { return "Electric Salad Spinners"; }
        }

        public virtual string EOM_Account_1211
        {
            get { return "Floor Scrubbers"; }
        }

        public virtual string EOM_Account_1212
        {
            get { return "Trash Compactors"; }
        }

        public virtual string EOM_Account_1213
        {
            get { return "Dishwashers"; }
        }

        public virtual string EOM_Account_1214
        {
            get { return "Lemon juicers"; }
        }

        public virtual string EOM_Account_1215
        {
            get { return "Drive-Thru TM Experience"; }
        }

        public virtual string EOM_Account_1217
        {
            get { return "A/R Customer Sales"; }
        }

        public virtual string EOM_Account_1218
        {
            get { return "Retirement-Opr-Non-FCR"; }
        }

        public virtual string EOM_Account_1219
        {
            get { return "Retirement Admin Fees"; }
        }

        public virtual string EOM_Account_1220
        {
            get { return "Retirement-Employee-PrShr"; }
        }

        public virtual string EOM_Account_1221
        {
            get { return "Retirement-Opr-QRA/Match/PrShr"; }
        }

        public virtual string EOM_Account_1222
        {
            get { return "Trailers"; }
        }

        public virtual string EOM_Account_1223
        {
            get { return "Third Party Staffing"; }
        }

        public virtual string EOM_Account_1224
        {
            get { return "Recruiting"; }
        }

        public virtual string EOM_Account_1225
        {
            get { return "NW Kiosk"; }
        }

        public virtual string EOM_Account_1227
        {
            get { return "Business Interruption Insrnc"; }
        }

        public virtual string EOM_Account_1228
        {
            get { return "Non-Owned Auto Phys Dmg Insrnc"; }
        }

        public virtual string EOM_Account_1229
        {
            get { return "Contents and Inventory Insrnc"; }
        }

        public virtual string EOM_Account_1230
        {
            get { return "Other Business Insurance"; }
        }

        /// <summary>
        /// These labels use an en dash between words, while neighbouring labels such as
        /// EOM_Account_1244 use a plain hyphen. Any comparison against these texts treats the two
        /// characters as different.
        /// </summary>
        public virtual string EOM_Account_1232
        {
            get { return "Health Insurance–Optr Single"; }
        }

        public virtual string EOM_Account_1233
        {
            get { return "Health Insurance–Optr Depndnt"; }
        }

        public virtual string EOM_Account_1234
        {
            get { return "Life Insurance–Operator"; }
        }

        public virtual string EOM_Account_1235
        {
            get { return "LT Disability Insurance–Optr"; }
        }

        public virtual string EOM_Account_1236
        {
            get { return "QRA–Operator"; }
        }

        public virtual string EOM_Account_1237
        {
            get { return "Operator Wellness"; }
        }

        public virtual string EOM_Account_1238
        {
            get { return "Operator Business Degree"; }
        }

        public virtual string EOM_Account_1239
        {
            get { return "Operator Business Mileage"; }
        }

        public virtual string EOM_Account_1240
        {
            get { return "Non FCR Expense"; }
        }

        public virtual string EOM_Account_1242
        {
            get { return "Bev Bottle Fees-CA Rests Only"; }
        }

        /// <summary>
        /// Uses a typographic apostrophe, while EOM_Account_1256 uses a straight one, so the two
        /// labels differ in that character as well as in wording.
        /// </summary>
        public virtual string EOM_Account_1243
        {
            get { return "Worker’s Comp (OH,ND,WA,WY)"; }
        }

        public virtual string EOM_Account_1244
        {
            get { return "Life Insurance-Team Member"; }
        }

        public virtual string EOM_Account_1245
        {
            get { return "MAP Partnerships"; }
        }

        public virtual string EOM_Account_1246
        {
            get { return "Preplanned Closure Payment"; }
        }

        public virtual string EOM_Account_1252
        {
            get { return "Theft Liability"; }
        }

        public virtual string EOM_Account_1254
        {
            get { return "Insurance Administrative Fees"; }
        }

        public virtual string EOM_Account_1255
        {
            get { return "Operator EPLI"; }
        }

        public virtual string EOM_Account_1256
        {
            get { return "Worker's Comp Insurance"; }
        }

        public virtual string EOM_Account_1257
        {
            get { return "Wages-Bonus,vacation,sick time"; }
        }

        public virtual string EOM_Account_1258
        {
            get { return "Service Amenities"; }
        }

        public virtual string EOM_Account_1259
        {
            get { return "Pension - Team Member"; }
        }

        public virtual string EOM_Account_1260
        {
            get { return "Utility Deposit Expenses"; }
        }

        public virtual string EOM_Account_1264
        {
            get { return "Fuel Surchage"; }
        }

        public virtual string EOM_Account_1265
        {
            get { return "Catering Mileage - Team Member"; }
        }

        public virtual string EOM_Account_1270
        {
            get { return "Region Planning Mtg Reimb"; }
        }

        public virtual string EOM_Account_1271
        {
            get { return "Operator Crime Insurance"; }
        }

        public virtual string EOM_Account_1272
        {
            get { return "Operator Cyber Insurance"; }
        }

        /// <summary>
        /// Last account label. The suffixes rise through the list but skip numbers, and the class
        /// attaches no meaning to the gaps.
        /// </summary>
        public virtual string EOM_Account_1277
        {
            get { return "AMD Wages/Benefits"; }
        }

        //Accounts End

        #endregion
    }
}
