/*
 * Supplies the default English text for the Core area's labels, messages, workflow task names,
 * date and store pickers and notifications. Each text is a read-only virtual string property.
 * Every getter returns a fixed literal and keeps no state, so properties can be read in any order.
 * A derived class can override any single property to change its text and inherit the rest
 * unchanged.
 */
using Brinofen.Web.UI.Config.Translations;
using System;
using System.Web;

namespace Brinofen.Web.UI.Areas.Core.Api.Models
{
    /// <summary>
    /// The attribute tags the class with the key "Core". What that key does comes from the
    /// attribute type in the Config.Translations namespace, not from anything in this class.
    /// </summary>
    [Translation("Core")]
    public class L10N
    {
        /// <summary>
        /// There are no setters, so text can change only by editing or overriding a getter. A C#
        /// string literal is interned, so each read of a property returns the same string instance.
        /// </summary>
        public virtual string HomeTitle { get { return "Home"; } }
        public virtual string Menu { get { return "Menu"; } }
        public virtual string Workforce { get { return "Workforce"; } }
        public virtual string MenuOperations { get { return "Operations"; } }
        public virtual string Actions { get { return "Actions"; } }
        public virtual string CannotStartTask { get { return "Cannot Start Task"; } }
        public virtual string Collapse { get { return "Collapse"; } }
        public virtual string Complete { get { return "Complete"; } }
        public virtual string DailyWorkflow { get { return "Daily Workflow"; } }
        /// <summary>
        /// Callers select text by property name, not by wording. Rewording this message affects no
        /// reference to it, but renaming the property breaks every one.
        /// </summary>
        public virtual string FutureWorkflow { get { return "Workflow not ready to start."; } }
        public virtual string GoToCurrent { get { return "Go To Current"; } }
        public virtual string GoToToday { get { return "Go To Today"; } }
        /// <summary>
        /// Unlike the full sentences around it, this is a short phrase with no trailing
        /// punctuation.
        /// </summary>
        public virtual string IncompleteTasksMessage { get { return "Waiting on"; } }
        public virtual string MissingWorkflow { get { return "No workflow created for this day."; } }
        public virtual string MissingWorkflowSetup { get { return "No workflow set up for this store."; } }
        public virtual string NoWorkflowAction { get { return "No page for this workflow step."; } }
        public virtual string Override { get { return "Override"; } }
        public virtual string Pin { get { return "Pin"; } }
        public virtual string Refresh { get { return "Refresh"; } }
        public virtual string RequestOverrideReasonTitle { get { return "Reason for Task Override"; } }
        public virtual string RequestOverrideReasonMessage { get { return "Please provide a reason for overriding this task:"; } }
        public virtual string RequestRollbackReasonTitle { get { return "Reason for Workflow Rollback"; } }
        public virtual string RequestRollbackReasonMessage { get { return "Please provide a reason for rolling back the entire workflow:"; } }
        /// <summary>
        /// RollbackWorkflow and RollbackTask return the same text but are separate properties. A
        /// derived class can therefore word the workflow rollback and the task rollback
        /// differently.
        /// </summary>
        public virtual string RollbackWorkflow { get { return "Rollback"; } }
        public virtual string RollbackTask { get { return "Rollback"; } }
        public virtual string TaskActions { get { return "Task Actions"; } }
        public virtual string Unpin { get { return "Unpin"; } }
        public virtual string Workflow { get { return "Workflow"; } }
        public virtual string WorkflowStatusUpdateFailed { get { return "Unable to update task status."; } }
        public virtual string WorkflowRollbackFailed { get { return "Unable to roll back workflow."; } }
        /// <summary>
        /// From here to CollectedSales the properties name cash-handling and day-end steps. Some
        /// pairs differ only by a suffix, such as FinalizeDay and FinalizeDayTask or
        /// ClosingChangeFund and ClosingChangeFundCount. Each pair is still two independent
        /// properties that can be overridden separately.
        /// </summary>
        public virtual string OpeningChangeFund { get { return "Opening Change Fund"; } }
        public virtual string CashierSettlement { get { return "Cashier Settlement"; } }
        public virtual string ChangeFundReceived { get { return "Change Fund Received"; } }
        public virtual string ChangeFundDeposited { get { return "Change Fund Deposited"; } }
        public virtual string ChangeoverChangeFund { get { return "Changeover Change Fund"; } }
        public virtual string PaidInOut { get { return "Paid In/Out"; } }
        public virtual string ClosingChangeFund { get { return "Closing Change Fund"; } }
        public virtual string Deposits { get { return "Deposits"; } }
        public virtual string FinalizeDay { get { return "Finalize Day"; } }
        public virtual string Dispatch { get { return "Dispatch"; } }
        public virtual string ClosingChangeFundCount { get { return "Closing Change Fund Count"; } }
        public virtual string DepositsTask { get { return "Deposits Task"; } }
        public virtual string FinalizeDayTask { get { return "Finalize Day Task"; } }
        public virtual string ReceiveTransfers { get { return "Receive Transfers"; } }
        public virtual string TBCOutsideSales { get { return "TBC/Outside Sales"; } }
        public virtual string CollectedSales { get { return "Collected Sales"; } }
        /// <summary>
        /// These are generic button captions, and other properties reuse some of the same words.
        /// For example, DatePickerCancelButtonText returns the same text as Cancel but is
        /// overridden on its own.
        /// </summary>
        public virtual string Cancel { get { return "Cancel"; } }
        public virtual string OK { get { return "OK"; } }
        public virtual string Submit { get { return "Submit"; } }
        public virtual string Continue { get { return "Continue"; } }
        public virtual string Search { get { return "Search"; } }
        public virtual string DirtyModalTitle { get { return "Discard Edits"; } }
        public virtual string DirtyModalMessage { get { return "Your edits have not been saved and will be lost if you leave this page."; } }
        public virtual string SearchForItems { get { return "Search For Items"; } }
        public virtual string NoItemsHaveBeenFound { get { return "No Item(s) have been found."; } }
        public virtual string Description { get { return "Description"; } }
        public virtual string ItemCode { get { return "Item Code"; } }
        public virtual string Apply { get { return "Apply"; } }
        /// <summary>
        /// Last, Days and Months are single words, not complete phrases. This class builds no
        /// combined range label from them.
        /// </summary>
        public virtual string Last { get { return "Last"; } }
        public virtual string Days { get { return "Days"; } }
        public virtual string Months { get { return "Months"; } }
        public virtual string Today { get { return "Today"; } }
        public virtual string SelectDate { get { return "Select Date"; } }
        public virtual string Yesterday { get { return "Yesterday"; } }
        public virtual string CustomRange { get { return "Custom Range"; } }
        public virtual string To { get { return "To"; } }
        public virtual string From { get { return "From"; } }
        public virtual string SelectCustomRange { get { return "Select Custom Range"; } }
        public virtual string SearchForStores { get { return "Search For Stores"; } }
        public virtual string NoStoresResultMessage { get { return "No stores match your criteria"; } }
        public virtual string SelectAStore { get { return "Select A Store"; } }
        public virtual string AddStores { get { return "Add Store(s)"; } }
        public virtual string SelectStore { get { return "Select Store"; } }
        public virtual string SelectAllStores { get { return "Select All"; } }
        /// <summary>
        /// The three Backplane properties make up one prompt: a title, a body, and the button that
        /// the body names. The body tells the user to click "Refresh", which matches
        /// BackplaneRefresh. An override of one should keep that wording in step with the other.
        /// </summary>
        public virtual string BackplaneRefresh { get { return "Refresh"; } }
        public virtual string BackplaneMessage { get { return "System has been reinstated, click Refresh to reload"; } }
        public virtual string BackplaneTitle { get { return "System reinstated"; } }
        public virtual string EndOfMonth { get { return "End of Month"; } }
        public virtual string MarkMonthEnd { get { return "Mark Month End"; } }
        /// <summary>
        /// These four return the same text as SelectDate, Cancel and Apply, apart from the calendar
        /// label "Date". They are kept separate so the date picker can be worded apart from the
        /// rest of the page.
        /// </summary>
        public virtual string DatePickerPopupTitle { get { return "Select Date"; } }
        public virtual string DatePickerCalendarLabel { get { return "Date"; } }
        public virtual string DatePickerCancelButtonText { get { return "Cancel"; } }
        public virtual string DatePickerConfirmButtonText { get { return "Apply"; } }
        /// <summary>
        /// Notification areas. OverdueOrderLayout takes the order's display id ({0}) and vendor
        /// name ({1}).
        /// </summary>
        public virtual string OrderDeliveryChecksRequired { get { return "Order Delivery Checks Required"; } }
        /// <summary>
        /// With the arguments 1042 and "Vendor A", string.Format produces "Order #1042 from Vendor
        /// A". A literal brace added to this text must be doubled as {{ or }}, and a placeholder
        /// numbered {2} or higher makes string.Format with two arguments throw a FormatException.
        /// </summary>
        public virtual string OverdueOrderLayout { get { return "Order #{0} from {1}"; } }
        /// <summary>
        /// The ellipsis is part of the literal itself.
        /// </summary>
        public virtual string ClickForMore { get { return "Click for more..."; } }
        public virtual string ASNDiscrepancy { get { return "ASN Discrepancy"; } }
    }
}
