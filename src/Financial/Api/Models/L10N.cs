/*
 * Supplies the fixed English text for the Financial screens: change funds, deposits and
 * dispatches, cashier settlement, paid ins and outs, the daily summary, finalize day, customers,
 * offsite sales locations, credit management and collected sales. Every member is a read-only
 * public virtual property whose getter returns a string literal. The class therefore holds no
 * fields, needs no set-up and has no required order of calls. Some strings are whole messages,
 * some are short labels, some carry composite format placeholders such as {0} to be filled by
 * string.Format, and a few are fragments that only read well when joined to other text. Because
 * each getter is virtual, a derived class can replace any single string and inherit the rest.
 */
namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    /// <summary>
    /// The attribute tags the class with the name "Financial". The class declares no constructor,
    /// so C# gives it a public parameterless one. No member reads any state, so every instance
    /// returns the same text unless a subclass overrides a getter. Editing a literal here changes
    /// the English for every caller that reads that property, but it does not change text that a
    /// derived class supplies through an override.
    /// </summary>
    [Brinofen.Web.UI.Config.Translations.Translation("Financial")]
    public class L10N
    {
        /// <summary>
        /// Each getter returns the same literal on every call. C# interns string literals, so
        /// repeated reads give back one shared string instance rather than building a new one. This
        /// holds for every property in the class.
        /// </summary>
        public virtual string AmountDeposited
        {
            get { return "Amount Deposited"; }
        }

        public virtual string AmountRecevied
        {
            get { return "Amount Received"; }
        }

        /// <summary>
        /// The question has no closing punctuation, and "record(s)" covers both one and many
        /// records. The same text therefore serves single and multiple deletions without any count
        /// being passed in.
        /// </summary>
        public virtual string AreYouSureYouWantToDelete
        {
            get { return "Are you sure you want to delete the record(s)"; }
        }

        /// <summary>
        /// The verb form here and the noun form in AssignedCashier below are separate literals. A
        /// screen can use one as an action label and the other as a column or field heading, and
        /// editing one leaves the other unchanged.
        /// </summary>
        public virtual string AssignVarianceToCashier
        {
            get { return "Assign Variance To Cashier"; }
        }

        public virtual string AssignedCashier
        {
            get { return "Assigned Cashier"; }
        }

        public virtual string Authorize
        {
            get { return "Authorize"; }
        }

        public virtual string AuthorizedBy
        {
            get { return "Authorized By"; }
        }

        /// <summary>
        /// Success messages in this class, such as this one, ChangeFundDepositedSuccessfully,
        /// ChangeFundReceivedSuccessfully and DeletedSuccessfully, end with a full stop. Most short
        /// labels do not, so punctuation comes from the literal, not from the caller.
        /// </summary>
        public virtual string AuthorizedSuccessfully
        {
            get { return "Authorized successfully."; }
        }

        /// <summary>
        /// The name speaks of authorization, but the returned text reports that another user
        /// already performed a Change Fund event for the business day. The returned text is what
        /// the user sees.
        /// </summary>
        public virtual string ChangeFundIsAlreadyAuthorized
        {
            get { return "Another user performed a Change Fund event for this business day."; }
        }

        public virtual string Available
        {
            get { return "Available"; }
        }

        public virtual string Back
        {
            get { return "Back"; }
        }

        /// <summary>
        /// "Bag #" is also returned by BagNo and DepositBagNo. The three are separate literals, so
        /// editing one does not change the others, and a subclass can override each on its own.
        /// </summary>
        public virtual string BagNumber
        {
            get { return "Bag #"; }
        }

        public virtual string Cancel
        {
            get { return "Cancel"; }
        }

        /// <summary>
        /// This short action label and the longer question in the next property form a pair. The
        /// question spells out that cancelling loses unsaved edits and asks whether to continue.
        /// </summary>
        public virtual string CancelEdits
        {
            get { return "Cancel edits"; }
        }

        /// <summary>
        /// The literal is a complete yes-or-no question ending in a question mark. It fits a
        /// confirmation prompt whose buttons come from other properties such as Continue, Cancel or
        /// OK.
        /// </summary>
        public virtual string CancellingWillCauseYourEditsToNotBeSavedDoYouWantToContinue
        {
            get { return "Cancelling will cause your edits to not be saved. Do you want to continue?"; }
        }

        /// <summary>
        /// CashierClose and CashierOpen are bare labels with no placeholder. Any cashier or shift
        /// detail shown beside them has to come from separate values.
        /// </summary>
        public virtual string CashierClose
        {
            get { return "Cashier Close"; }
        }

        public virtual string CashierOpen
        {
            get { return "Cashier Open"; }
        }

        public virtual string CashierTills
        {
            get { return "Cashier Tills"; }
        }

        public virtual string CashManagement
        {
            get { return "Cash Management"; }
        }

        public virtual string ChangeDate
        {
            get { return "Change Date"; }
        }

        /// <summary>
        /// Change Fund labels here and below (Balance, Deposited, Received, Variance, Not Recorded)
        /// each stand alone. None is built from ChangeFund plus a suffix, so changing the wording
        /// means editing each literal.
        /// </summary>
        public virtual string ChangeFundBalance
        {
            get { return "Change Fund Balance"; }
        }

        public virtual string ChangeFundDeposited
        {
            get { return "Change Fund Deposited"; }
        }

        public virtual string ChangeFundDepositedSuccessfully
        {
            get { return "Change fund deposited successfully."; }
        }

        /// <summary>
        /// The name says the change fund does not exist, while the text says no change fund count
        /// was entered. The text carries no trailing full stop.
        /// </summary>
        public virtual string ChangeFundDoesNotExist
        {
            get { return "No change fund count was entered"; }
        }

        public virtual string ChangeFundNotRecorded
        {
            get { return "Change Fund Not Recorded"; }
        }

        public virtual string ChangeFundReceived
        {
            get { return "Change Fund Received"; }
        }

        public virtual string ChangeFundReceivedSuccessfully
        {
            get { return "Change fund received successfully."; }
        }

        public virtual string ChangeFundVariance
        {
            get { return "Change Fund Variance"; }
        }

        /// <summary>
        /// The text fixes the mapping of an overage to a Paid Out and a shortage to a Paid In. The
        /// PaidOutCreated messages further down use the same mapping. It also tells the user to
        /// pick a cashier "if available", which matches the NoCashier label.
        /// </summary>
        public virtual string ChangeFundVarianceInfo
        {
            get { return "The variance will be reflected as an overage(Paid Out) or shortage (Paid In) on the Daily Report and needs to be tied to a cashier shift.Choose a cashier below (if available) and confirm the amount to the Daily Report."; }
        }

        public virtual string Changeover
        {
            get { return "Changeover"; }
        }

        /// <summary>
        /// Opening, Changeover and Closing each have a plain label and a "Change Fund" label:
        /// OpeningChangeFund, ChangeoverChangeFund and ClosingChangeFund. The six literals are
        /// independent.
        /// </summary>
        public virtual string ChangeoverChangeFund
        {
            get { return "Changeover Change Fund"; }
        }

        public virtual string ChangeRebanked
        {
            get { return "Change Rebanked"; }
        }

        public virtual string Closing
        {
            get { return "Closing"; }
        }

        public virtual string ClosingChangeFund
        {
            get { return "Closing Change Fund"; }
        }

        /// <summary>
        /// The message states that no further edits can be made once the Closing Change Fund is
        /// authorized. The getter only returns text and does not itself block any edit.
        /// </summary>
        public virtual string ClosingChangeFundForCurrentBusinessDayHasBeenCompleted
        {
            get { return "The Closing Change Fund for this business date has already been authorized. No further edits can be made to data on this page."; }
        }

        /// <summary>
        /// This full message equals ClosingChangeFund followed by
        /// ForPreviousBusinessDayHasNotBeenCompleted. "Closing Change Fund" + " for previous
        /// business day has not been completed." gives exactly this string. Both forms exist, and
        /// editing one does not update the other.
        /// </summary>
        public virtual string ClosingChangeFundForPreviousBusinessDayHasNotBeenCompleted
        {
            get { return "Closing Change Fund for previous business day has not been completed."; }
        }

        /// <summary>
        /// The name refers to closing count, but the text is the general "Comments are required"
        /// with no full stop. It can therefore serve any comment field.
        /// </summary>
        public virtual string ClosingCountCommentsRequired
        {
            get { return "Comments are required"; }
        }

        /// <summary>
        /// A validation message with no full stop, stating the rule that a closing count cannot be
        /// zero. The check for zero is not part of this getter.
        /// </summary>
        public virtual string ClosingCountIsZeroWarning
        {
            get { return "Closing count cannot be zero"; }
        }

        public virtual string Comment
        {
            get { return "Comment"; }
        }

        public virtual string Comments
        {
            get { return "Comments"; }
        }

        public virtual string Confirm
        {
            get { return "Confirm"; }
        }

        public virtual string ConfirmAuthorization
        {
            get { return "Confirm Authorization"; }
        }

        /// <summary>
        /// Each of the four confirmation messages from here on ends with "click OK" or "Click OK to
        /// proceed". This matches the OK property's literal "OK", so renaming that button's text
        /// would leave these messages pointing at a label that no longer exists.
        /// </summary>
        public virtual string ConfirmAuthorizationMessage
        {
            // Unlike the opening and changeover confirmations, this one also tells the user to
            // review Change Fund Deposits before authorizing the Closing Change Fund.
            get { return "Ensure that Change Fund Deposits are reviewed before Authorizing the Closing Change Fund. Once you are satisfied that all data for the day is correct, click OK to proceed."; }
        }

        public virtual string ConfirmAuthorizationOpeningMessage
        {
            get { return "Are you sure that you want to authorize the opening count? Click OK to proceed."; }
        }

        public virtual string ConfirmAuthorizationChangeOverMessage
        {
            get { return "Are you sure that you want to authorize the changeover count? Click OK to proceed."; }
        }

        /// <summary>
        /// The question warns of an entry for the same amount. It states no amount itself, so the
        /// duplicate amount, if shown, comes from elsewhere.
        /// </summary>
        public virtual string ConfirmDoubleEntry
        {
            get { return "An entry for the same amount already exists. Do you want to continue?"; }
        }

        public virtual string Continue
        {
            get { return "Continue"; }
        }

        /// <summary>
        /// The text states two rules together: the daily deposit is already confirmed for the
        /// business date, and the Change Fund Deposit belongs on the next business date.
        /// </summary>
        public virtual string DailyDepositIsAlreadyConfirmed
        {
            get { return "Daily deposit is already confirmed for the business date. Change Fund Deposit should be entered on the next business date."; }
        }

        public virtual string Delete
        {
            get { return "Delete"; }
        }

        public virtual string DeletedBy
        {
            get { return "Deleted By"; }
        }

        public virtual string DeletedSuccessfully
        {
            get { return "Deleted successfully."; }
        }

        public virtual string Deposits
        {
            get { return "Deposits"; }
        }

        public virtual string DepositsDispatch
        {
            get { return "Deposits Dispatch"; }
        }

        public virtual string DepositsDispatched
        {
            get { return "Deposits Dispatched"; }
        }

        public virtual string DepositDate
        {
            get { return "Deposit Date"; }
        }

        public virtual string DiscardChangeFund
        {
            get { return "Discard Change Fund"; }
        }

        public virtual string Dispatch
        {
            get { return "Dispatch"; }
        }

        public virtual string Edit
        {
            get { return "Edit"; }
        }

        public virtual string ExpectedBalance
        {
            get { return "Expected Balance"; }
        }

        /// <summary>
        /// The leading space and lower-case start mean this is a suffix. "Opening Change Fund" +
        /// this text reads "Opening Change Fund for previous business day has not been completed."
        /// Trimming the literal would run the two words together.
        /// </summary>
        public virtual string ForPreviousBusinessDayHasNotBeenCompleted
        {
            get { return " for previous business day has not been completed."; }
        }

        public virtual string History
        {
            get { return "History"; }
        }

        public virtual string MoniesReceivedfromCourier
        {
            get { return "Monies Received from Courier"; }
        }

        /// <summary>
        /// NoCashier, NoChangeoverCountEntered and NoRecordsToDisplay are empty-state texts with no
        /// full stop. They are shown in place of data rather than as error sentences.
        /// </summary>
        public virtual string NoCashier
        {
            get { return "No Cashier"; }
        }

        public virtual string NoChangeoverCountEntered
        {
            get { return "No changeover count entered"; }
        }

        public virtual string NoRecordsToDisplay
        {
            get { return "No records to display"; }
        }

        public virtual string OK
        {
            get { return "OK"; }
        }

        public virtual string Opening
        {
            get { return "Opening"; }
        }

        public virtual string OpeningChangeFund
        {
            get { return "Opening Change Fund"; }
        }

        public virtual string OtherChangeFund
        {
            get { return "Other Change Fund"; }
        }

        /// <summary>
        /// The slash is a literal character. The label names both outcomes because one field shows
        /// either an overage or a shortage.
        /// </summary>
        public virtual string OverageShortage
        {
            get { return "Overage/Shortage"; }
        }

        /// <summary>
        /// All four PaidOutCreated names contain "PaidOut", but those ending in Shortage return
        /// text about a Paid In. This follows the overage-to-Paid-Out, shortage-to-Paid-In mapping
        /// set out in ChangeFundVarianceInfo. The texts for assigned and unassigned variance differ
        /// only in mentioning the cashier.
        /// </summary>
        public virtual string PaidOutCreatedAndAssignedToCashierForOverage
        {
            get { return "Paid Out created and assigned to cashier for change fund overage."; }
        }

        public virtual string PaidOutCreatedAndAssignedToCashierForShortage
        {
            get { return "Paid In was created and assigned to cashier for change fund shortage."; }
        }

        public virtual string PaidOutCreatedForOverage
        {
            get { return "Paid Out was created for change fund overage."; }
        }

        public virtual string PaidOutCreatedForShortage
        {
            get { return "Paid In was created for change fund shortage."; }
        }

        /// <summary>
        /// This is the text of PaidOutCreatedAndAssignedToCashierForOverage followed by " Cashier
        /// was released and reauthorized.". Editing the shorter message does not carry over to this
        /// one.
        /// </summary>
        public virtual string PaidOutCreatedAndAssignedToCashierForOverageReleasedAndReauthorized
        {
            get { return "Paid Out created and assigned to cashier for change fund overage. Cashier was released and reauthorized."; }
        }

        /// <summary>
        /// This equals PaidOutCreatedForShortage followed by " Cashier was released and
        /// reauthorized.". It is not built from the "assigned to cashier" shortage text.
        /// </summary>
        public virtual string PaidOutCreatedAndAssignedToCashierForShortageReleasedAndReauthorized
        {
            get { return "Paid In was created for change fund shortage. Cashier was released and reauthorized."; }
        }

        public virtual string PreviousDayClosingBalance
        {
            get { return "Previous Day Closing Balance"; }
        }

        /// <summary>
        /// RebankAmount and the ChangeRebanked label above are separate literals, so a field
        /// heading and a status can be worded independently.
        /// </summary>
        public virtual string RebankAmount
        {
            get { return "Rebank Amount"; }
        }

        public virtual string Receivings
        {
            get { return "Receivings"; }
        }

        public virtual string SelectCashierSettlement
        {
            get { return "Select Cashier Settlement"; }
        }

        public virtual string Shift
        {
            get { return "Shift"; }
        }

        /// <summary>
        /// A navigation label whose target section is named in the text. If ClosingChangeFund is
        /// reworded, this literal has to be edited as well to keep the two consistent.
        /// </summary>
        public virtual string ReturnToClosingChangeFund
        {
            get { return "Return to Closing Change Fund"; }
        }

        /// <summary>
        /// The quotes around Actions are typographic single quotes, not the ASCII apostrophe. A
        /// text search for 'Actions' typed with straight quotes will not find this literal.
        /// </summary>
        public virtual string ClosingChangeFundLeadThru
        {
            get { return "Select the ‘Actions’ button to assign variance and complete the Closing Change Fund"; }
        }

        /// <summary>
        /// The message lists two conditions together: a cashier must be selected to assign
        /// variance, and a comment must be entered to authorize. The getter only returns text and
        /// checks neither.
        /// </summary>
        public virtual string ClosingChangeFundLeadThruShowAssignVarianceFields
        {
            get { return "A cashier must be selected to assign variance and a comment must be entered to authorize closing change fund tab"; }
        }

        /// <summary>
        /// "{0}" is a composite format item. string.Format(SmartSafeDeposits, "(2)") yields "Smart
        /// Safe Deposits (2)". Passing no argument makes string.Format throw FormatException, and
        /// showing the raw text displays the braces.
        /// </summary>
        public virtual string SmartSafeDeposits
        {
            get { return "Smart Safe Deposits {0}"; }
        }

        public virtual string TimeOfEntry
        {
            get { return "Time of Entry"; }
        }

        public virtual string Total
        {
            get { return "Total"; }
        }

        public virtual string TotalAmount
        {
            get { return "Total Amount"; }
        }

        public virtual string TotalCounted
        {
            get { return "Total Counted"; }
        }

        public virtual string Warming
        {
            get { return "Warning"; }
        }

        public virtual string BagNo
        {
            get { return "Bag #"; }
        }

        /// <summary>
        /// Like SmartSafeDeposits, this needs one format argument. string.Format(DispatchAmount,
        /// "$40.00") yields "Dispatch Amount $40.00".
        /// </summary>
        public virtual string DispatchAmount
        {
            get { return "Dispatch Amount {0}"; }
        }

        /// <summary>
        /// This and ManualChecksDrops carry "Manual Drops" wording. ManualCashDrop and
        /// ManualChecksDrop further down return different text ("Manual Vault Drop"). They are four
        /// independent properties, so choosing the right name matters.
        /// </summary>
        public virtual string ManulaCashDrops
        {
            get { return "Manual Drops (Cash)"; }
        }

        public virtual string Dispatched
        {
            get { return "Dispatched"; }
        }

        public virtual string ManualChecksDrops
        {
            get { return "Manula Drops (Checks)"; }
        }

        /// <summary>
        /// Authorize-confirmation text for dispatches. It asks the user to click OK, in the same
        /// pattern as the change fund confirmations.
        /// </summary>
        public virtual string ConfirmAuthorizationDispatchMessage
        {
            get { return "Are you sure that you want to authorize Dispatches? Click OK to proceed."; }
        }

        /// <summary>
        /// The text reports that some dispatches were already dispatched. It names no dispatch, so
        /// any list of the affected ones comes from elsewhere.
        /// </summary>
        public virtual string DispatchErrorMessage
        {
            get { return "It appears that some of the dispatches have already been dispatched."; }
        }

        /// <summary>
        /// Two unsaved-edits warnings exist: this one for leaving the page, and
        /// EditsHaveNotBeenSavedSamePage for staying on it. The second only says changes will be
        /// lost, without mentioning navigation.
        /// </summary>
        public virtual string EditsHaveNotBeenSaved
        {
            get { return "Your edits have not been saved and will be lost if you leave this page."; }
        }

        public virtual string EditsHaveNotBeenSavedSamePage
        {
            get { return "Your edits have not been saved, any changes will be lost."; }
        }

        /// <summary>
        /// The Discard titles (dispatch, cashier settlement, paid in/out, daily deposit, customer,
        /// offsite location, uncollectible, credit management, customer sales, apply payment) are
        /// separate literals. Some end in "Edits" and some in "Changes", and each can be reworded
        /// or overridden alone.
        /// </summary>
        public virtual string DiscardDispatchEdits
        {
            get { return "Discard Dispatch Edits"; }
        }

        public virtual string CashierSettlement
        {
            get { return "Cashier Settlement"; }
        }

        /// <summary>
        /// CashInDrawer, Checks, DrawerPickups and TotalDeposit read as one sum when shown in
        /// order. The leading "+ " and "= " are part of the returned strings, so a caller gets the
        /// sign with the label and must not add its own.
        /// </summary>
        public virtual string CashInDrawer
        {
            get { return "Cash in Drawer"; }
        }

        public virtual string Checks
        {
            get { return "+ Checks"; }
        }

        public virtual string DrawerPickups
        {
            get { return "+ Drawer Pickups"; }
        }

        public virtual string TotalDeposit
        {
            get { return "= Total Deposit"; }
        }

        public virtual string NetDiscounts
        {
            // The ampersand is a plain character in the literal. The getter applies no HTML or XML
            // encoding, and the wording differs from NetDiscountsOverShort ("Counted" rather than
            // "Count").
            get { return "Net Discounts (Count D&G)"; }
        }

        /// <summary>
        /// The prompt shown before any cashier is chosen. It ends without a full stop, like the
        /// other short prompts in this area.
        /// </summary>
        public virtual string InitialCashierSettlementDisplayMessage
        {
            get { return "Please select a Cashier to view Settlement data"; }
        }

        public virtual string Actions
        {
            get { return "Actions"; }
        }

        public virtual string SaveDraft
        {
            get { return "Save Draft"; }
        }

        public virtual string Save
        {
            get { return "Save"; }
        }

        /// <summary>
        /// The ampersand in "Release &amp; Modify" is literal text. The getter applies no escaping,
        /// so any markup encoding is left to whatever renders it.
        /// </summary>
        public virtual string ReleaseAndModify
        {
            get { return "Release & Modify"; }
        }

        public virtual string CashierDetails
        {
            get { return "Cashier Details"; }
        }

        public virtual string CashierKeyIndicators
        {
            get { return "Cashier Key Indicators"; }
        }

        /// <summary>
        /// CashierKeyIndicatorType and CashierKeyIndicatorQuantity return the same words as the
        /// general Type and Quantity properties. They are kept separate so the key-indicator table
        /// can be relabelled alone.
        /// </summary>
        public virtual string CashierKeyIndicatorType
        {
            get { return "Type"; }
        }

        public virtual string CashierKeyIndicatorQuantity
        {
            get { return "Quantity"; }
        }

        /// <summary>
        /// The placeholder comes before the word. string.Format(CashierKeyIndicatorAmount,
        /// "Refund") yields "Refund Amount". Without an argument string.Format throws
        /// FormatException.
        /// </summary>
        public virtual string CashierKeyIndicatorAmount
        {
            get { return "{0} Amount"; }
        }

        /// <summary>
        /// TotalTendered, RegisterSales and CashOverShort read as Cashier Gross minus System Gross
        /// equals Cashier Over/Short. The displayed text, not the property name, is what users see:
        /// TotalTendered shows "= Cashier Gross (+Tax)", while TotalTenderedTitle shows "Total
        /// Tendered".
        /// </summary>
        public virtual string TotalTendered
        {
            get { return "= Cashier Gross (+Tax)"; }
        }

        /// <summary>
        /// The spacing inside the parentheses, "(+ Tax)", differs from "(+Tax)" in the lines above
        /// and below. The literals are compared or displayed exactly as written.
        /// </summary>
        public virtual string RegisterSales
        {
            get { return "- System Gross (+ Tax)"; }
        }

        public virtual string CashOverShort
        {
            get { return "= Cashier Over/Short"; }
        }

        public virtual string ExplainVariance
        {
            get { return "Cash Variance Explanation"; }
        }

        public virtual string DiscardCashierSettlementEdits
        {
            get { return "Discard Cashier Settlement Edits"; }
        }

        /// <summary>
        /// The warning tells the user to complete the Final Settlement elsewhere before settling.
        /// The getter does not itself prevent settling an open cashier.
        /// </summary>
        public virtual string OpenCashierWarning
        {
            get { return "You have selected an Open Cashier, please complete the Final Settlement on Service Point before attempting to Settle this Cashier."; }
        }

        /// <summary>
        /// The waiting time "5-10 minutes" is fixed inside the literal, not supplied through a
        /// placeholder. Changing the stated wait means editing this string.
        /// </summary>
        public virtual string OpenCashierMessage
        {
            get { return "There are cashiers still open in Service Point. All cashiers will appear in the list below but cashiers cannot be reviewed until after the Final Settlement has been completed from Service Point (allow 5-10 minutes for cashiers to transfer after completing the Final Settlement)."; }
        }

        /// <summary>
        /// The text states that a finalized business date prevents releasing a cashier settlement.
        /// The rule itself is enforced, if at all, outside this class.
        /// </summary>
        public virtual string FinalizedDayWarningMessage
        {
            get { return "The business date selected has been finalized. Cashier settlement cannot be released."; }
        }

        public virtual string ShiftHasBeenReleased
        {
            get { return "The shift has been released"; }
        }

        /// <summary>
        /// This returns the same text as PaidInOutHasBeenSaved. The two are independent, so
        /// rewording one leaves the other unchanged.
        /// </summary>
        public virtual string DraftHasBeenSaved
        {
            get { return "The data entered has been saved"; }
        }

        public virtual string ShiftHasBeenAuthorized
        {
            get { return "The shift has been authorized"; }
        }

        /// <summary>
        /// The name says the shift has not been authorized, while the text reports an error and
        /// invites a retry. The text carries no error detail.
        /// </summary>
        public virtual string ShiftHasNotBeenAuthorized
        {
            get { return "There was an error Authorizing this cashier, please try again."; }
        }

        public virtual string PaidInOut
        {
            get { return "Paid In/Out"; }
        }

        public virtual string DiscardPaidInOutEdits
        {
            get { return "Discard Paid In/Out Edits"; }
        }

        /// <summary>
        /// The Paid In/Out grid's own labels follow from here. Several repeat words found
        /// elsewhere, such as "Type", "Cancel" and "Description", but they stay separate properties
        /// so this grid can be relabelled without touching other screens.
        /// </summary>
        public virtual string AddReimbursement
        {
            get { return "Add Reimbursement"; }
        }

        public virtual string AddNewRecord
        {
            get { return "Add New Record"; }
        }

        public virtual string PaidInOutType
        {
            get { return "Type"; }
        }

        public virtual string PaidInOutCategory
        {
            get { return "Category"; }
        }

        public virtual string PaidInOutCashier
        {
            get { return "Cashier"; }
        }

        public virtual string PaidInOutDescription
        {
            get { return "Description"; }
        }

        public virtual string PaidInOutAmount
        {
            get { return "Amount"; }
        }

        public virtual string PaidInOutAction
        {
            get { return "Action"; }
        }

        public virtual string PaidInOutCancel
        {
            get { return "Cancel"; }
        }

        public virtual string PaidInOutApplyUpdate
        {
            get { return "Apply Update"; }
        }

        public virtual string PaidInOutDepartment
        {
            get { return "Department"; }
        }

        public virtual string PaidInOutSubject
        {
            get { return "Subject"; }
        }

        /// <summary>
        /// Select prompts return "Select" plus a noun, except SelectAType, which returns only
        /// "Select". SelectCustomer further down returns "Customer Search" instead of following
        /// this pattern.
        /// </summary>
        public virtual string SelectACashier
        {
            get { return "Select Cashier"; }
        }

        public virtual string SelectADepartment
        {
            get { return "Select Department"; }
        }

        public virtual string SelectASubject
        {
            get { return "Select Subject"; }
        }

        public virtual string SelectAType
        {
            get { return "Select"; }
        }

        public virtual string SelectACategory
        {
            get { return "Select Category"; }
        }

        /// <summary>
        /// MultipleShifts shows "Multiple (Shifts)" and MultipleShiftNumbers shows "Multiple
        /// Shifts". Neither carries a count or placeholder.
        /// </summary>
        public virtual string MultipleShifts
        {
            get { return "Multiple (Shifts)"; }
        }

        public virtual string MultipleShiftNumbers
        {
            get { return "Multiple Shifts"; }
        }

        public virtual string PaidInOutHasBeenSaved
        {
            get { return "The data entered has been saved"; }
        }

        /// <summary>
        /// The text names red as the highlight colour, and UnAuthorizedCashierWarningMessage names
        /// orange. The wording stays accurate only while the screens use those colours.
        /// </summary>
        public virtual string PaidInOutRecordsMissingData
        {
            get { return "Records highlighted in red are missing one or more pieces of information."; }
        }

        /// <summary>
        /// This validation tells the user either to apply an update or to delete the record. It
        /// does not name the record itself.
        /// </summary>
        public virtual string PaidInOutRecordsMissingDeposit
        {
            get { return "Not associated to deposit record, please apply update or delete."; }
        }

        /// <summary>
        /// "Confirm Delete" is also returned by AchConfirmDeleteTitle. The two titles are separate
        /// literals paired with different delete messages.
        /// </summary>
        public virtual string ConfirmDeletePaidInOutTitle
        {
            get { return "Confirm Delete"; }
        }

        public virtual string ConfirmDeletePaidInOutMessage
        {
            get { return "This data will be deleted. Are you sure you want to continue?"; }
        }

        public virtual string PaidInOutHasBeenDeleted
        {
            get { return "The selected data has been deleted"; }
        }

        public virtual string ReimbursementDetails
        {
            get { return "Reimbursement Details"; }
        }

        public virtual string FinalizeDay
        {
            get { return "Finalize Day"; }
        }

        /// <summary>
        /// From here the daily summary labels come in pairs: a bare name such as CreditCard and a
        /// signed one such as PlusCreditCard. "+ " + "Credit Card" equals "+ Credit Card", but each
        /// signed literal is written out in full, so editing the bare label does not update its
        /// signed twin.
        /// </summary>
        public virtual string TotalOfCashierDeposits
        {
            get { return "Total Of Cashier Deposits"; }
        }

        public virtual string CreditCard
        {
            get { return "Credit Card"; }
        }

        public virtual string PlusCreditCard
        {
            get { return "+ Credit Card"; }
        }

        /// <summary>
        /// DrawerLoans / MinusDrawerLoans and DrawerLoan / MinusDrawerLoan below are four separate
        /// properties that differ only in the plural. The same holds for OfflineCreditDeclines and
        /// OfflineCreditDeclined.
        /// </summary>
        public virtual string DrawerLoans
        {
            get { return "Drawer Loans"; }
        }

        public virtual string MinusDrawerLoans
        {
            get { return "- Drawer Loans"; }
        }

        public virtual string OfflineCreditDeclines
        {
            get { return "Offline Credit Declines"; }
        }

        public virtual string MinusOfflineCreditDeclines
        {
            get { return "- Offline Credit Declines"; }
        }

        public virtual string QUAREBEXCardRedeemed
        {
            get { return "QUAREBEX Card Redeemed"; }
        }

        public virtual string PlusQUAREBEXCardRedeemed
        {
            get { return "+ QUAREBEX Card Redeemed"; }
        }

        /// <summary>
        /// GiftCostRedeemed returns "Gift Cost Redeemed", and GiftCertRedeemed further down returns
        /// "Gift Cert Redeemed". The names and texts differ by one word and must not be
        /// interchanged.
        /// </summary>
        public virtual string GiftCostRedeemed
        {
            get { return "Gift Cost Redeemed"; }
        }

        public virtual string ToBeCollected
        {
            get { return "To Be Collected"; }
        }

        public virtual string PlusToBeCollected
        {
            get { return "+ To Be Collected"; }
        }

        /// <summary>
        /// PlusPaidOut and MinusPaidIn put a Paid Out on the adding side and a Paid In on the
        /// subtracting side of the summary. The signs are baked into the literals.
        /// </summary>
        public virtual string PaidOut
        {
            get { return "Paid Out"; }
        }

        public virtual string PlusPaidOut
        {
            get { return "+ Paid Out"; }
        }

        public virtual string PaidIn
        {
            get { return "Paid In"; }
        }

        public virtual string MinusPaidIn
        {
            get { return "- Paid In"; }
        }

        public virtual string CollectedSales
        {
            get { return "Collected Sales"; }
        }

        public virtual string MinusCollectedSales
        {
            get { return "- Collected Sales"; }
        }

        public virtual string QUAREBEXCardSold
        {
            get { return "QUAREBEX Card Sold"; }
        }

        public virtual string MinusQUAREBEXCardSold
        {
            get { return "- QUAREBEX Card Sold"; }
        }

        /// <summary>
        /// TotalTenderedTitle is the plain heading "Total Tendered". It differs from TotalTendered,
        /// which returns the signed settlement line "= Cashier Gross (+Tax)".
        /// </summary>
        public virtual string TotalTenderedTitle
        {
            get { return "Total Tendered"; }
        }

        public virtual string GrossSales
        {
            get { return "Gross Sales"; }
        }

        public virtual string Gross
        {
            get { return "Gross"; }
        }

        /// <summary>
        /// SystemGrossPlusTax is unsigned, while RegisterSales returns the signed "- System Gross
        /// (+ Tax)". The spacing inside the parentheses differs between the two literals.
        /// </summary>
        public virtual string SystemGrossPlusTax
        {
            get { return "System Gross (+Tax)"; }
        }

        public virtual string Refunds
        {
            get { return "Refunds"; }
        }

        public virtual string Promos
        {
            get { return "Promos"; }
        }

        public virtual string PlusPromos
        {
            get { return "+ Promos"; }
        }

        public virtual string Discounts
        {
            get { return "Discounts"; }
        }

        public virtual string PlusDiscounts
        {
            get { return "+ Discounts"; }
        }

        public virtual string NetSales
        {
            get { return "Net Sales"; }
        }

        /// <summary>
        /// Gross, GrossSales and GrossActual are three separate labels with no shared text. A
        /// screen chooses among them by property name.
        /// </summary>
        public virtual string GrossActual
        {
            get { return "Gross Actual"; }
        }

        public virtual string Tax
        {
            get { return "Tax"; }
        }

        /// <summary>
        /// Tax and TaxBeforeRefunds are distinct. The parenthesized qualifier belongs to the second
        /// literal only.
        /// </summary>
        public virtual string TaxBeforeRefunds
        {
            get { return "Tax (before refunds)"; }
        }

        public virtual string CashOverShortTitle
        {
            get { return "Cash Over / Short"; }
        }

        /// <summary>
        /// This uses "Counted D&amp;G" while NetDiscounts uses "Count D&amp;G". The literals are
        /// independent, and the ampersand is a plain character.
        /// </summary>
        public virtual string NetDiscountsOverShort
        {
            get { return "Net Discounts (Counted D&G) Over / Short"; }
        }

        public virtual string DailySummary
        {
            get { return "Daily Summary"; }
        }

        public virtual string Type
        {
            get { return "Type"; }
        }

        public virtual string Quantity
        {
            get { return "Quantity"; }
        }

        public virtual string Value
        {
            get { return "Value"; }
        }

        /// <summary>
        /// The literal ends with a trailing space, which is part of the returned value. Text
        /// appended directly after it is already separated, and a trim or an exact-match comparison
        /// sees the difference.
        /// </summary>
        public virtual string DailyDeposit
        {
            get { return "Daily Deposit "; }
        }

        public virtual string NotesToAccountant
        {
            get { return "Notes To Accountant"; }
        }

        /// <summary>
        /// The impacting-event choices from Normal through Other are separate plain labels. The
        /// literal "Other" is also returned by the general Other property and by Subject_1002.
        /// </summary>
        public virtual string DayCharacteristic
        {
            get { return "Day Characteristic"; }
        }

        public virtual string TotalForecast
        {
            get { return "Total Forecast"; }
        }

        public virtual string Variance
        {
            get { return "Variance"; }
        }

        public virtual string ImpactingEvent
        {
            get { return "Impacting Event"; }
        }

        public virtual string SelectImpactingEvent
        {
            get { return "Select Impacting Event"; }
        }

        public virtual string Normal
        {
            get { return "Normal"; }
        }

        public virtual string InclementWeather
        {
            get { return "Inclement Weather"; }
        }

        public virtual string SpecialEvent
        {
            get { return "Special Event"; }
        }

        public virtual string SpiritNight
        {
            get { return "Spirit Night"; }
        }

        public virtual string HolidaySeasonalEvent
        {
            get { return "Holiday/Seasonal Event"; }
        }

        public virtual string KidsFamilyEvent
        {
            get { return "Kids/Family Event"; }
        }

        public virtual string CommunityEvent
        {
            get { return "Community Event"; }
        }

        public virtual string BusinessEvent
        {
            get { return "Business Event"; }
        }

        public virtual string ITSystemIssue
        {
            get { return "IT/System Issue"; }
        }

        public virtual string Other
        {
            get { return "Other"; }
        }

        /// <summary>
        /// CreditTipsCollected has no signed form. ExternalCreditOnDemand and Rounding each come
        /// with a signed twin ("+ " and "- ").
        /// </summary>
        public virtual string CreditTipsCollected
        {
            get { return "Credit Tips Collected"; }
        }

        public virtual string ExternalCreditOnDemand
        {
            get { return "External Credit (On Demand)"; }
        }

        public virtual string PlusExternalCreditOnDemand
        {
            get { return "+ External Credit (On Demand)"; }
        }

        public virtual string Rounding
        {
            get { return "Rounding"; }
        }

        public virtual string MinusRounding
        {
            get { return "- Rounding"; }
        }

        /// <summary>
        /// RoundingUS returns its own name unchanged, with no space, unlike Rounding, which returns
        /// the word alone.
        /// </summary>
        public virtual string RoundingUS
        {
            get { return "RoundingUS"; }
        }

        public virtual string All
        {
            get { return "All"; }
        }

        /// <summary>
        /// TransactionCount, CheckAverage, CorrectionsAfterTotal and CancelledTransactions are
        /// plain labels. Any numbers shown beside them come from elsewhere.
        /// </summary>
        public virtual string TransactionCount
        {
            get { return "Transaction Count"; }
        }

        public virtual string CheckAverage
        {
            get { return "Check Average"; }
        }

        public virtual string CorrectionsAfterTotal
        {
            get { return "Corrections After Total"; }
        }

        public virtual string CancelledTransactions
        {
            get { return "Cancelled Transactions"; }
        }

        public virtual string DrawerLoan
        {
            get { return "Drawer Loan"; }
        }

        public virtual string MinusDrawerLoan
        {
            get { return "- Drawer Loan"; }
        }

        public virtual string GiftCertRedeemed
        {
            get { return "Gift Cert Redeemed"; }
        }

        public virtual string PlusGiftCertRedeemed
        {
            get { return "+ Gift Cert Redeemed"; }
        }

        public virtual string QUAREBEXCardActivate
        {
            get { return "QUAREBEX Card Activate"; }
        }

        public virtual string QUAREBEXCardReload
        {
            get { return "QUAREBEX Card Reload"; }
        }

        /// <summary>
        /// RefundwithTransaction and RefundwithoutTransaction each have a "+ " twin. The capital
        /// letters in the names do not match the returned text, which reads "Refund with
        /// Transaction".
        /// </summary>
        public virtual string RefundwithTransaction
        {
            get { return "Refund with Transaction"; }
        }

        public virtual string PlusRefundwithTransaction
        {
            get { return "+ Refund with Transaction"; }
        }

        public virtual string RefundwithoutTransaction
        {
            get { return "Refund without Transaction"; }
        }

        public virtual string PlusRefundwithoutTransaction
        {
            get { return "+ Refund without Transaction"; }
        }

        public virtual string Premiums
        {
            get { return "Premiums"; }
        }

        public virtual string OfflineCreditDeclined
        {
            get { return "Offline Credit Declined"; }
        }

        public virtual string MinusOfflineCreditDeclined
        {
            get { return "- Offline Credit Declined"; }
        }

        /// <summary>
        /// The message speaks of an acceptable threshold but contains no figure and no placeholder.
        /// The threshold value lives outside this class.
        /// </summary>
        public virtual string ImpactingEventWarning
        {
            get { return "The variance between the Forecasted Sales and Net Sales has exceeded the acceptable threshold. Please select an Impacting Event before Authorizing."; }
        }

        public virtual string CashierSummary
        {
            get { return "Cashier Summary"; }
        }

        public virtual string Cashiers
        {
            get { return "Cashiers"; }
        }

        /// <summary>
        /// "Shift#" has no space before the hash, while the bag labels use "Bag #". The two styles
        /// are kept exactly as written.
        /// </summary>
        public virtual string ShiftNumber
        {
            get { return "Shift#"; }
        }

        public virtual string Deposit
        {
            get { return "Deposit"; }
        }

        /// <summary>
        /// The text names orange as the marker for cashiers not yet authorized. It stays accurate
        /// only while the summary uses that colour.
        /// </summary>
        public virtual string UnAuthorizedCashierWarningMessage
        {
            get { return "The cashiers highlighted in orange have not been authorized yet. Ensure all cashiers have been authorized."; }
        }

        public virtual string ChangeFundDeposit
        {
            get { return "Change Fund Deposit"; }
        }

        /// <summary>
        /// MoniesToBeDeposited and DailyDepositTotalDeposit are unsigned. The settlement's
        /// TotalDeposit label carries a leading "= ", so the two "Total Deposit" texts are not
        /// interchangeable.
        /// </summary>
        public virtual string MoniesToBeDeposited
        {
            get { return "Monies to be Deposited"; }
        }

        public virtual string DailyDepositTotalDeposit
        {
            get { return "Total Deposit"; }
        }

        /// <summary>
        /// The parenthesized note states that the safe figure is in whole dollars. The getter
        /// performs no rounding.
        /// </summary>
        public virtual string BillsAccepted
        {
            get { return "Bills Accepted by Safe (Whole Dollar Value)"; }
        }

        /// <summary>
        /// ManualCashDrop and ManualChecksDrop return "Manual Vault Drop" text. They differ from
        /// ManulaCashDrops and ManualChecksDrops above, which return "Manual Drops" wording.
        /// </summary>
        public virtual string ManualCashDrop
        {
            get { return "Manual Vault Drop (Cash)"; }
        }

        public virtual string ManualChecksDrop
        {
            get { return "Manual Vault Drop (Checks)"; }
        }

        public virtual string ThirdPartyACH
        {
            get { return "Third Party ACH"; }
        }

        public virtual string TotalBillsAndDrops
        {
            get { return "Total Bills + Drops from Safe Report"; }
        }

        public virtual string DepositBagNo
        {
            get { return "Bag #"; }
        }

        public virtual string CurrentDeposit
        {
            get { return "Current Deposit"; }
        }

        public virtual string DiscardDailyDepositEdits
        {
            get { return "Discard Daily Deposit Edits"; }
        }

        /// <summary>
        /// The save and edit failure messages differ only in "save" versus "edit". Both suggest
        /// another user may have changed the data, and neither carries detail about the conflict.
        /// </summary>
        public virtual string DailyDepositSaveError
        {
            get { return "Unable to save deposit, data may have been changed by another user."; }
        }

        public virtual string DailyDepositReplaceSaveError
        {
            get { return "Unable to edit deposit, data may have been changed by another user."; }
        }

        public virtual string ActualDeposit
        {
            get { return "Actual Deposit"; }
        }

        public virtual string DepositPreparedBy
        {
            get { return "Deposit Prepared By"; }
        }

        /// <summary>
        /// Names and texts of the finalize-day validations do not always match word for word. This
        /// one's name mentions cashiers not being open, and the text reads "Not all Cashiers are
        /// closed". Callers must pick the property by the text they need.
        /// </summary>
        public virtual string CashiersAreNotOpenValidationMessage
        {
            get { return "Not all Cashiers are closed"; }
        }

        public virtual string CashiersAreAuthorizedValidationMessage
        {
            get { return "Not all Cashiers are settled"; }
        }

        /// <summary>
        /// The three Paid In/Out validations check categories, descriptions and cashiers in turn.
        /// They share the "Not all Paid In/Outs" opening, but the capitals in "Have"/"have" differ
        /// as written.
        /// </summary>
        public virtual string PaidInOutsHaveCategoriesValidation
        {
            get { return "Not all Paid In/Outs Have Categories Assigned."; }
        }

        public virtual string PaidInOutshaveDescriptionsValidation
        {
            get { return "Not all Paid In/Outs have a Description."; }
        }

        public virtual string PaidInOutsHaveCashiersValidation
        {
            get { return "Not all Paid In/Outs Have Cashiers Assigned."; }
        }

        public virtual string DepositAmountsMatchExpectedValidation
        {
            get { return "The total deposits amount is not the expected amount."; }
        }

        public virtual string ChangeFundIsAuthorizedValidation
        {
            get { return "The closing change fund has not been authorized."; }
        }

        /// <summary>
        /// Both this and the next message state that changes were not saved. The getter only
        /// reports this and does not undo anything.
        /// </summary>
        public virtual string BusinessDayAlreadyFinalizedValidation
        {
            get { return "Business day has already been finalized, any changes have not been saved"; }
        }

        public virtual string BusinessDayFinalizeErrorValidation
        {
            get { return "Error finalizing day, any changes have not been saved"; }
        }

        public virtual string TBCOutsideSalesHaveBeenLinkedToCustomersValidation
        {
            get { return "There are to be collected and outside sales that have not been linked to a customer."; }
        }

        public virtual string CollectedSalesHaveBeenLinkedToCustomersValidation
        {
            get { return "There are collected sales that have not been linked to a customer."; }
        }

        public virtual string RefundedTBCWithPaymentsExistsValidation
        {
            get { return "To be collected sales that have been refunded have not been deleted."; }
        }

        /// <summary>
        /// The message asks the user to complete previous workflows. It names no workflow, so which
        /// step is pending is not part of the text.
        /// </summary>
        public virtual string WorkflowInstanceValidation
        {
            get { return "The workflow instance for this day is not started. Please complete the previous workflows to continue."; }
        }

        public virtual string NetSalesAreZeroValidation
        {
            get { return "There are no net sales for the day."; }
        }

        /// <summary>
        /// FinalizeDayValidations is a heading, and FinalizeDayValidationsPassed is the all-clear
        /// line. The two finalize result messages that follow report success or failure with no
        /// detail.
        /// </summary>
        public virtual string FinalizeDayValidations
        {
            get { return "Finalize Day Validations"; }
        }

        public virtual string FinalizeDayValidationsPassed
        {
            get { return "All Finalize Day Validations Pass"; }
        }

        public virtual string DayFinalizedSuccessfully
        {
            get { return "Business day successfully finalized"; }
        }

        public virtual string DayFinalizedFailed
        {
            get { return "Business day was not finalized"; }
        }

        public virtual string ConfirmDeposit
        {
            get { return "Confirm Deposit"; }
        }

        public virtual string UpdateDeposit
        {
            get { return "Update Deposit"; }
        }

        /// <summary>
        /// The text defines the expected deposit as the total of cashier deposits plus change fund
        /// deposits, in line with the TotalOfCashierDeposits and ChangeFundDeposit labels. No
        /// amount appears in the literal.
        /// </summary>
        public virtual string BottomSafeAndDropAmountMustMatch
        {
            get { return "The total deposit you entered does not equal the amount that InFORM is expecting (Total of Cashier Deposits and Change Fund Deposits)."; }
        }

        /// <summary>
        /// Both this and the next message describe a mismatch with safe figures. Neither carries a
        /// placeholder for the amounts involved.
        /// </summary>
        public virtual string DropVarianceCheck
        {
            get { return "You cannot drop more money than is confirmed in the top safe."; }
        }

        public virtual string CheckDropAmountEqualTopSafeAmount
        {
            get { return "Net Deposit does not agree with Safe Report"; }
        }

        public virtual string DayIsFinalizedValidateMessage
        {
            get { return "No deposit is allowed: the store's banking record has already been authorised"; }
        }

        public virtual string DepositEnteredForTheDayMessage
        {
            get { return "Deposit is entered for the day"; }
        }

        /// <summary>
        /// The parentheses are part of the literal, so a caller placing it after an amount gets the
        /// brackets without adding them.
        /// </summary>
        public virtual string AvailableToDeposit
        {
            get { return "(Available to Deposit)"; }
        }

        /// <summary>
        /// DepositConfirmedBy and On carry no placeholders and no surrounding spaces. Any caller
        /// that assembles "Deposit confirmed by", a user, "on" and a time from these pieces must
        /// supply the separators itself.
        /// </summary>
        public virtual string DepositConfirmedBy
        {
            get { return "Deposit confirmed by"; }
        }

        public virtual string On
        {
            get { return "on"; }
        }

        /// <summary>
        /// The name reads as a permission check, while the text is the refusal message for
        /// insufficient permissions. The getter checks nothing.
        /// </summary>
        public virtual string BankingCanAuthorize
        {
            get { return "Authorization cannot complete due to insufficient permissions."; }
        }

        /// <summary>
        /// Three format items are required. string.Format(DayWasAuthorized, "Manager", "Monday", "9
        /// PM") yields "Business day was finalized by Manager on Monday at 9 PM". With fewer than
        /// three arguments string.Format throws FormatException.
        /// </summary>
        public virtual string DayWasAuthorized
        {
            get { return "Business day was finalized by {0} on {1} at {2}"; }
        }

        public virtual string AuthoriseInstructions
        {
            get { return "Complete prior Workflow tasks before Authorizing"; }
        }

        /// <summary>
        /// The name is singular, but the text is the plural "Customers", used as a heading.
        /// </summary>
        public virtual string Customer
        {
            get { return "Customers"; }
        }

        public virtual string CustomerManagement
        {
            get { return "Customer Management"; }
        }

        /// <summary>
        /// The trailing "..." is three full stops, not a single ellipsis character, so a search for
        /// the ellipsis character will not match. The same holds for OffsiteLocationSearch, Search
        /// and SearchCustomer.
        /// </summary>
        public virtual string CustomerSearch
        {
            get { return "Search Customers..."; }
        }
        /// <summary>
        /// CustomerAccountName returns "Account", while AccountName returns "Account Name". The
        /// shorter one appears to label a grid column, and both exist independently.
        /// </summary>
        public virtual string CustomerAccountName
        {
            get { return "Account"; }
        }

        public virtual string CustomerFirstName
        {
            get { return "First Name"; }
        }

        public virtual string CustomerLastName
        {
            get { return "Last Name"; }
        }

        public virtual string CustomerEmail
        {
            get { return "Email"; }
        }

        public virtual string CustomerPhone
        {
            get { return "Phone"; }
        }

        public virtual string CustomerAccountBalance
        {
            get { return "Balance"; }
        }

        /// <summary>
        /// ViewActive, ViewInActive and ViewAll are the three filter labels. The third spells out
        /// "All Customers" rather than reusing the general All property.
        /// </summary>
        public virtual string ViewActive
        {
            get { return "Active"; }
        }

        public virtual string ViewInActive
        {
            get { return "Inactive"; }
        }

        public virtual string ViewAll
        {
            get { return "All Customers"; }
        }

        public virtual string AddCustomer
        {
            get { return "Add Customer"; }
        }

        public virtual string AccountName
        {
            get { return "Account Name"; }
        }

        public virtual string OrganizationName
        {
            get { return "Organization Name"; }
        }

        public virtual string FaxNumber
        {
            get { return "Fax Number"; }
        }

        public virtual string MailingAddress
        {
            get { return "Mailing Address"; }
        }

        public virtual string Street
        {
            get { return "Street"; }
        }

        public virtual string Street2
        {
            get { return "Street 2"; }
        }

        public virtual string Street3
        {
            get { return "Street 3"; }
        }

        public virtual string City
        {
            get { return "City"; }
        }

        public virtual string State
        {
            get { return "State"; }
        }

        public virtual string ZipCode
        {
            get { return "Zip Code"; }
        }

        public virtual string County
        {
            get { return "County"; }
        }

        public virtual string Country
        {
            get { return "Country"; }
        }

        public virtual string SameAsMailingAddress
        {
            get { return "Same as Mailing Address"; }
        }

        public virtual string StreetAddress
        {
            get { return "Street Address"; }
        }

        /// <summary>
        /// CustomerPanelAdditionalInfo returns the same text, "Additional Information", despite the
        /// different name. The two are separate literals.
        /// </summary>
        public virtual string AddtionalInformation
        {
            get { return "Additional Information"; }
        }

        public virtual string CustomerInformation
        {
            get { return "Customer Information"; }
        }

        public virtual string CustomerSaved
        {
            get { return "Customer Saved Successfully"; }
        }

        public virtual string ErrorSavingCustomer
        {
            get { return "Error Saving Customer"; }
        }

        public virtual string Notes
        {
            get { return "Notes"; }
        }

        public virtual string AccountExists
        {
            get { return "Account Already Exists"; }
        }

        /// <summary>
        /// The warning states that an account name cannot be changed once saved. It describes a
        /// rule without enforcing it; the getter only returns text.
        /// </summary>
        public virtual string AccountNameWarning
        {
            get { return "Account Name is used to identify a customer and will be the name on all invoices. Account Name cannot be changed once it is saved"; }
        }

        /// <summary>
        /// The example of sensitive data is written inside the literal, so the guidance can only be
        /// reworded by editing this string.
        /// </summary>
        public virtual string NotesMessage
        {
            get { return "Please do not enter comments containing sensitive data (e.g., credit card information and banking numbers)"; }
        }

        public virtual string CustomerPanelAdditionalInfo
        {
            get { return "Additional Information";}
        }

        public virtual string CustomerId
        {
            get { return "Customer ID"; }
        }

        public virtual string DiscardCustomerEdits
        {
            get { return "Discard Customer Edits"; }
        }

        /// <summary>
        /// OffsiteLocationName returns "Offsite Sales Location", and OffsiteLocation returns
        /// "Offsite Sales Management". The names do not predict which text comes back, so callers
        /// must pick by text.
        /// </summary>
        public virtual string OffsiteLocationName
        {
            get { return "Offsite Sales Location"; }
        }

        public virtual string OffsiteLocation
        {
            get { return "Offsite Sales Management"; }
        }

        public virtual string OffsiteLocationSearch
        {
            get { return "Search Offsite Sales Locations..."; }
        }

        public virtual string AddOffsiteSalesLocation
        {
            get { return "Add Location"; }
        }

        /// <summary>
        /// The ON and OFF literals are upper case, unlike ViewActive and ViewInActive, which return
        /// "Active" and "Inactive".
        /// </summary>
        public virtual string OffsiteLocationOn
        {
            get { return "ON"; }
        }

        public virtual string OffsiteLocationOff
        {
            get { return "OFF"; }
        }

        public virtual string OffsiteLocationAddress
        {
            get { return "Address"; }
        }

        public virtual string OffsiteLocationClassification
        {
            get { return "Classification"; }
        }

        public virtual string DiscardOffsiteLocationEdits
        {
            get { return "Discard Offsite Sales Location Edits"; }
        }

        /// <summary>
        /// The saved and failed messages for offsite locations mirror CustomerSaved and
        /// ErrorSavingCustomer, but they are independent literals.
        /// </summary>
        public virtual string OffsiteLocationSaved
        {
            get { return "Offsite Sales Location Saved Successfully"; }
        }

        public virtual string ErrorSavingOffsiteLocation
        {
            get { return "Error Saving Offsite Sales Location"; }
        }

        public virtual string OffsiteSalesLocation
        {
            get { return "Offsite Sales Location"; }
        }

        /// <summary>
        /// The offsite location's own field labels follow. Phone and email here read "Contact Phone
        /// Number" and "Contact Email Address", unlike the customer labels "Phone" and "Email".
        /// </summary>
        public virtual string OffsiteSalesLocationId
        {
            get { return "Location ID"; }
        }

        public virtual string OffsiteSalesLocationName
        {
            get { return "Location Name"; }
        }

        public virtual string OffsiteSalesLocationContactName
        {
            get { return "Contact Name"; }
        }

        public virtual string OffsiteSalesLocationPhone
        {
            get { return "Contact Phone Number"; }
        }

        public virtual string OffsiteSalesLocationEmail
        {
            get { return "Contact Email Address"; }
        }

        public virtual string OffsiteSalesLocationAddress1
        {
            get { return "Address Line 1"; }
        }

        public virtual string OffsiteSalesLocationAddress2
        {
            get { return "Address Line 2"; }
        }

        public virtual string OffsiteSalesLocationAddress3
        {
            get { return "Address Line 3"; }
        }

        public virtual string OffsiteSalesLocationInformation
        {
            get { return "Location Information"; }
        }

        public virtual string Status
        {
            get { return "Status"; }
        }

        public virtual string SelectClassification
        {
            get { return "Select Classification"; }
        }

        public virtual string CustomerHistory
        {
            get { return "Customer History"; }
        }

        /// <summary>
        /// CustomerTotalSales returns "Total Sales", while TotalSales further down returns "Monthly
        /// Sales". Names and texts do not line up across the two.
        /// </summary>
        public virtual string CustomerTotalSales
        {
            get { return "Total Sales"; }
        }

        public virtual string CustomerNoTransactionsFound
        {
            get { return "No Transactions Found"; }
        }

        public virtual string CustomerInvalidCustomer
        {
            get { return "Customer Not Found"; }
        }

        public virtual string CustomerShowHistory
        {
            get { return "Show History"; }
        }

        public virtual string CustomerEditDetails
        {
            get { return "Edit Details"; }
        }

        /// <summary>
        /// Three of these four address messages end with a full stop, and each covers a separate
        /// outcome: nothing found, several found, none selected yet, or none entered.
        /// </summary>
        public virtual string NoAddressFound
        {
            get { return "No valid address found."; }
        }

        public virtual string MultipleAddressesFound
        {
            get { return "Multiple addresses were found, please select one of the available addresses."; }
        }

        public virtual string SelectAddress
        {
            get { return "Please select an address"; }
        }

        public virtual string EnterAddress
        {
            get { return "Please enter an address"; }
        }

        /// <summary>
        /// The customer history grid's column labels follow, prefixed Hist. Several match general
        /// labels such as TenderType, Destination and Cashier but stay separate so the history grid
        /// can be relabelled alone.
        /// </summary>
        public virtual string HistSalesDate
        {
            get { return "Sales Date"; }
        }

        public virtual string HistSalesType
        {
            get { return "Tender Type"; }
        }

        public virtual string HistSalesDestination
        {
            get { return "Destination"; }
        }

        public virtual string HistSalesTransId
        {
            get { return "Transaction ID"; }
        }

        public virtual string HistSalesCashier
        {
            get { return "Cashier"; }
        }

        public virtual string HistSalesGrossSales
        {
            get { return "Gross Sales"; }
        }

        public virtual string HistSalesBalance
        {
            get { return "Balance"; }
        }

        public virtual string HistSalesAge
        {
            get { return "Age (Days)"; }
        }

        public virtual string HistSalesPaid
        {
            get { return "Paid"; }
        }

        public virtual string HistSalesPaymentType
        {
            get { return "Payment Type"; }
        }

        public virtual string HistSalesUncollectible
        {
            get { return "Uncollectible"; }
        }

        public virtual string HistSalesInvoice
        {
            get { return "Invoice"; }
        }

        /// <summary>
        /// For a row with no invoice, the grid label is the literal "(blank)", parentheses
        /// included.
        /// </summary>
        public virtual string HistSalesMissingInvoiceLabel
        {
            get { return "(blank)"; }
        }

        public virtual string HistSalesDetails
        {
            get { return "Details"; }
        }

        public virtual string HistSaleOpenInvoice
        {
            get { return "Open Invoice"; }
        }

        /// <summary>
        /// The two filter labels pair as "Show Unpaid Only" and "Show All". Choosing between them
        /// is left to the caller.
        /// </summary>
        public virtual string HistSalesUnpaid
        {
            get { return "Show Unpaid Only"; }
        }

        public virtual string HistSalesAll
        {
            get { return "Show All"; }
        }

        public virtual string UncollectibleSaved
        {
            get { return "Uncollectible updates complete."; }
        }

        /// <summary>
        /// The failure text says one or more updates failed but does not say which; identifying
        /// them is left to the caller.
        /// </summary>
        public virtual string UncollectibleSaveFailed
        {
            get { return "One or more uncollectible updates has failed."; }
        }

        public virtual string DiscardUncollectibleEdits
        {
            get { return "Discard Uncollectible Changes"; }
        }

        public virtual string SelectItemToView
        {
            get { return "Select a record for additional detail."; }
        }

        public virtual string CreditManagement
        {
            get { return "Credit Management"; }
        }

        /// <summary>
        /// The credit management fields read previous balance, adjustment amount and new balance in
        /// order. The getters do no arithmetic, so any totals shown beside them come from
        /// elsewhere.
        /// </summary>
        public virtual string AdjustmentDate
        {
            get { return "Adjustment Date"; }
        }

        public virtual string PreviousAccountBalance
        {
            get { return "Previous Account Balance"; }
        }

        public virtual string AdjustmentAmount
        {
            get { return "Adjustment Amount"; }
        }

        public virtual string NewAccountBalance
        {
            get { return "New Account Balance"; }
        }

        public virtual string Reason
        {
            get { return "Reason"; }
        }

        public virtual string DiscardCreditManagementEdits
        {
            get { return "Discard Credit Management Edits"; }
        }

        /// <summary>
        /// The name is generic, but the text specifically says "No locations found.".
        /// </summary>
        public virtual string NoMatchingItems
        {
            get { return "No locations found."; }
        }

        public virtual string RefundedToCustomer
        {
            get { return "Refunded to Customer"; }
        }

        public virtual string AccountantCorrected
        {
            get { return "Accountant Corrected"; }
        }

        public virtual string AccountBalance
        {
            get { return "Account Balance"; }
        }

        public virtual string ManageCredit
        {
            get { return "Manage Credit"; }
        }

        /// <summary>
        /// ApplyCredit returns the verb "Update", and ApplyToPayment further down returns "Apply
        /// Updates". The button texts do not repeat the property names.
        /// </summary>
        public virtual string ApplyCredit
        {
            get { return "Update"; }
        }

        public virtual string CreditSaved
        {
            get { return "Credit Saved Successfully"; }
        }

        public virtual string CreditFailed
        {
            get { return "Credit update failed"; }
        }

        /// <summary>
        /// The message says credit was applied by another user but names no one. Any identity shown
        /// comes from a different value.
        /// </summary>
        public virtual string CreditAppliedByOtherUser
        {
            get { return "Credit Applied by other user"; }
        }

        /// <summary>
        /// The six-month table labels: SixMonthSales heads the table, MonthHeader and TotalSales
        /// head columns, PercentChange uses a literal percent sign, and SixMonthTotal and NoSales
        /// cover the total and empty cases.
        /// </summary>
        public virtual string SixMonthSales
        {
            get { return "6 Month Sales"; }
        }

        public virtual string MonthHeader
        {
            get { return "Month"; }
        }

        public virtual string PercentChange
        {
            get { return "% Change"; }
        }

        public virtual string TotalSales
        {
            get { return "Monthly Sales"; }
        }

        public virtual string SixMonthTotal
        {
            get { return "6 Month Total"; }
        }

        public virtual string NoSales
        {
            get { return "No Sales"; }
        }

        /// <summary>
        /// The text states the rule that a customer with a balance cannot be deactivated. The
        /// getter performs no balance check.
        /// </summary>
        public virtual string CustomerStatusDisabled
        {
            get { return "This customer has a balance and cannot be deactivated"; }
        }

        public virtual string CustomerSalesPageTitle
        {
            get { return "Customer Sales"; }
        }

        public virtual string DiscardCustomerSalesChanges
        {
            get { return "Discard Customer Sales Changes"; }
        }

        public virtual string InvoiceNumber
        {
            get { return "Invoice Number"; }
        }

        public virtual string Description
        {
            get { return "Description"; }
        }

        public virtual string DetailsPanel
        {
            get { return "Details"; }
        }

        public virtual string TenderType
        {
            get { return "Tender Type"; }
        }

        public virtual string Destination
        {
            get { return "Destination"; }
        }

        public virtual string EditPaidInOut
        {
            get { return "Edit Paid In/Out"; }
        }

        /// <summary>
        /// One format item names the finalized day. string.Format(text, "Friday") yields "...for a
        /// previously finalized day Friday and needs to be resolved...".
        /// PreviousFinalizedDayCustomerSalesProcessed below follows the same shape.
        /// </summary>
        public virtual string PreviousFinalizedDayPaidInOutProcessed
        {
            get { return "A Paid In/Out record has been processed for a previously finalized day {0} and needs to be resolved before completing the current day."; }
        }

        public virtual string TransactionID
        {
            get { return "Transaction ID"; }
        }

        public virtual string SalesTax
        {
            get { return "Sales Tax"; }
        }

        public virtual string TaxExempt
        {
            get { return "Tax Exempt"; }
        }

        public virtual string Cashier
        {
            get { return "Cashier"; }
        }

        public virtual string Search
        {
            get { return "Search..."; }
        }

        public virtual string CustomerSalesAccount
        {
            get { return "Account"; }
        }

        /// <summary>
        /// The text starts in lower case with no subject, so it reads as a sentence only when
        /// something, such as an account label, is placed before it.
        /// </summary>
        public virtual string CustomerSalesInactiveAccountMessage
        {
            get { return "selected on the POS is inactive in inForm."; }
        }

        public virtual string CustomerSalesDescription
        {
            get { return "Description"; }
        }

        public virtual string CustomerSalesInvoiceNumber
        {
            get { return "Invoice #"; }
        }

        public virtual string CustomerSalesCustomer
        {
            get { return "Customer Name"; }
        }

        public virtual string CustomerSalesCreate
        {
            get { return "Create"; }
        }
        
        /// <summary>
        /// This message ends with an exclamation mark, unlike the other notices here, which end
        /// with a full stop.
        /// </summary>
        public virtual string TransactionIsRefunded
        {
            get { return "This transaction has been refunded!"; }
        }

        /// <summary>
        /// The two cannot-edit messages differ only in the reason given: a collected sale applied
        /// to the invoice, or the invoice being uncollectible.
        /// </summary>
        public virtual string CannotEditCollectedSalesApplied
        {
            get { return "This row cannot be edited because a collected sale is applied to the invoice."; }
        }

        public virtual string CannotEditUncollectible
        {
            get { return "This row cannot be edited because the invoice is uncollectible."; }
        }

        public virtual string CreditAppliedTbc
        {
            get { return "The customer's existing credit was applied to this TBC"; }
        }

        public virtual string ReverseTbcWithCollectedSale
        {
            get { return "Attempted to reverse a TBC that is linked to a collected sale."; }
        }

        public virtual string CustomerSalesConfirmDeleteTitle
        {
            get { return "Delete Transaction"; }
        }

        /// <summary>
        /// The text states that refunded transactions not deleted by hand are deleted during
        /// Finalize Day. This matches the RefundedTBCWithPaymentsExistsValidation message.
        /// </summary>
        public virtual string CustomerSalesConfirmDeleteMessage
        {
            get { return "Please delete this refunded transaction, otherwise it will be deleted during the Finalize Day process."; }
        }

        public virtual string PreviousFinalizedDayCustomerSalesProcessed
        {
            get { return "A Customer Sales record has been processed for a previously finalized day {0} and needs to be resolved before completing the current day."; }
        }

        public virtual string EditCustomerSales
        {
            get { return "Edit Customer Sales"; }
        }

        public virtual string AchVendorDescription
        {
            get { return "Third Party ACH Detail"; }
        }

        public virtual string AchVendorAmount
        {
            get { return "Third Party ACH Amount"; }
        }

        /// <summary>
        /// AchCancel and AchSave return the same words as Cancel and Save. They are kept apart so
        /// the ACH panel's buttons can be relabelled without touching other screens.
        /// </summary>
        public virtual string AchCancel
        {
            get { return "Cancel"; }
        }

        public virtual string AchSave
        {
            get { return "Save"; }
        }

        public virtual string AchAdd
        {
            get { return "Add"; }
        }

        public virtual string AchAdded
        {
            get { return "ACH Payment added successfully"; }
        }

        public virtual string AchDeleted
        {
            get { return "ACH Payment deleted successfully"; }
        }

        public virtual string AchConfirmDeleteTitle
        {
            get { return "Confirm Delete"; }
        }

        public virtual string AchConfirmDeleteMessage
        {
            get { return "ACH Payment will be deleted. Are you sure you want to continue?"; }
        }

        public virtual string CollectedSalesPageTitle
        {
            get { return "Collected Sales"; }
        }

        public virtual string Payment
        {
            get { return "Payment"; }
        }

        public virtual string Date
        {
            get { return "Date"; }
        }

        /// <summary>
        /// "Not Assigned" labels a collected sale with no account. The getter does not check any
        /// account.
        /// </summary>
        public virtual string AccountNotAssigned
        {
            get { return "Not Assigned"; }
        }

        public virtual string Applied
        {
            get { return "Applied"; }
        }

        public virtual string Unapplied
        {
            get { return "Unapplied"; }
        }

        public virtual string SelectCustomer
        {
            get { return "Customer Search"; }
        }

        public virtual string CollectedSalesContinue
        {
            get { return "Continue"; }
        }

        public virtual string ApplyToInvoice
        {
            get { return "Apply To Invoice"; }
        }

        public virtual string ViewAppliedInvoices
        {
            get { return "View Applied Invoices"; }
        }

        public virtual string SearchCustomer
        {
            get { return "Search for customer..."; }
        }

        public virtual string CollectedSalesApplyTitle
        {
            get { return "Collected Sales - Apply Payment"; }
        }

        public virtual string PaymentTotal
        {
            get { return "Payment Total"; }
        }

        public virtual string RemainingBalance
        {
            get { return "Remaining Balance"; }
        }

        public virtual string TotalApplied
        {
            get { return "Total Applied"; }
        }

        public virtual string Transaction
        {
            get { return "Transaction Id"; }
        }

        public virtual string OriginalAmount
        {
            get { return "Original Amount"; }
        }

        public virtual string TransBalance
        {
            get { return "Trans Balance"; }
        }

        public virtual string AgeDays
        {
            get { return "Age (Days)"; }
        }

        public virtual string CheckNumber
        {
            get { return "Check Number"; }
        }

        /// <summary>
        /// The Abbv properties give shorter column headings. AgeDaysAbbv returns the same "Age
        /// (Days)" as AgeDays, so only the others are actually shortened.
        /// </summary>
        public virtual string InvoiceNumberAbbv
        {
            get { return "Inv. #"; }
        }

        public virtual string OriginalAmountAbbv
        {
            get { return "Orig. Amt."; }
        }

        public virtual string AgeDaysAbbv
        {
            get { return "Age (Days)"; }
        }

        public virtual string CheckNumberAbbv
        {
            get { return "Chk #"; }
        }

        public virtual string ApplyToPayment
        {
            get { return "Apply Updates"; }
        }

        /// <summary>
        /// CollectedSalesPaidOut, CollectedSalesApplyAndPaidOut and ApplyAndCredit are the action
        /// labels for leftover payment. The ampersands are plain characters.
        /// </summary>
        public virtual string CollectedSalesPaidOut
        {
            get { return "Paid Out"; }
        }

        public virtual string CollectedSalesApplyAndPaidOut
        {
            get { return "Apply & Paid Out"; }
        }

        public virtual string ApplyAndCredit
        {
            get { return "Apply & Credit"; }
        }

        public virtual string CreditBalance
        {
            get { return "Credit Balance"; }
        }

        public virtual string SplitPayment
        {
            get { return "Split Payment"; }
        }

        public virtual string AppliedAmount
        {
            get { return "Applied Amount"; }
        }

        public virtual string CustomerDisplay
        {
            get { return "Display"; }
        }

        public virtual string CustomerDisplayBalance
        {
            get { return "Customer Balance"; }
        }

        public virtual string FilterAllInvoices
        {
            get { return "All Invoices"; }
        }

        public virtual string FilterAppliedPayments
        {
            get { return "Applied Payments Only"; }
        }

        /// <summary>
        /// The three success messages match the three actions: apply, apply and credit, and apply
        /// and paid out.
        /// </summary>
        public virtual string CollectedSaleApplyMessage
        {
            get { return "Collected Sale Applied Successfully"; }
        }

        public virtual string CollectedSaleApplyAndCreditMessage
        {
            get { return "Collected Sale and Credit Applied Successfully"; }
        }

        public virtual string CollectedSaleApplyAndPaidOutMessage
        {
            get { return "Collected Sale and Paid Out Applied Successfully"; }
        }

        public virtual string DiscardApplyPaymentChanges
        {
            get { return "Discard Apply Payment Changes"; }
        }

        public virtual string CollectedSalesHistoryTitle
        {
            get { return "Collected Sales - Applied Payment History"; }
        }

        public virtual string CollectedSalesHistoryType
        {
            get { return "Type"; }
        }

        public virtual string CollectedSalesHistoryOpenTransactions
        {
            get { return "Open Transaction(s)"; }
        }

        public virtual string CollectedSalesHistoryInvoiceNumber
        {
            get { return "Invoice Number"; }
        }

        public virtual string CollectedSalesHistoryOriginalAmount
        {
            get { return "Original Amount"; }
        }

        public virtual string CollectedSalesHistoryDate
        {
            get { return "Date"; }
        }

        public virtual string CollectedSalesHistoryAppliedAmount
        {
            get { return "Applied Amount"; }
        }

        public virtual string UndoAllocation
        {
            get { return "Undo Allocation"; }
        }

        public virtual string DeletePaidOut
        {
            get { return "Delete Paid Out"; }
        }

        /// <summary>
        /// CreditMessage and UndoAllocationMessage both end with a trailing space. Code that
        /// compares or trims these literals sees that space.
        /// </summary>
        public virtual string CreditMessage
        {
            get { return "This collected sale generated a credit on the account. It cannot be edited. "; }
        }

        public virtual string UndoAllocationMessage
        {
            get { return "This will reverse all allocations associated with this collected sale for customer. Are you sure you want to continue? "; }
        }

        public virtual string ConfirmUndoAllocationTitle
        {
            get { return "Confirm Undo Allocation"; }
        }

        public virtual string UndoAllocationSuccessMessage
        {
            get { return "The undo allocation was successful"; }
        }

        public virtual string ConfirmDeletePaidOutMessage
        {
            get { return "If you would like to undo this Paid Out, please click on delete."; }
        }

        /// <summary>
        /// Two format items are required. string.Format(text, "7", "2") yields "...associated to
        /// Cashier 7 (Shift 2), and deleting...". ConfirmDeletePaidOutMessage above is the variant
        /// without cashier details.
        /// </summary>
        public virtual string ConfirmDeletePaidOutMessageWithClerkInfo
        {
            get { return "This Paid Out has been associated to Cashier {0} (Shift {1}), and deleting this Paid Out will result in this Cashiers Shift being Released and Reauthorized. Please click on Delete to continue."; }
        }

        public virtual string ConfirmDeletePaidOutTitle
        {
            get { return "Confirm Delete Paid Out"; }
        }

        public virtual string DeletePaidoutSuccessMessage
        {
            get { return "Paid out deleted successfully"; }
        }

        public virtual string CollectedSaleUndoCredit
        {
            get { return "Undo Credit"; }
        }

        /// <summary>
        /// Two format items are required. string.Format(text, "$25.00", "Account A") yields "The
        /// credit for $25.00, allocated to Account A, will be reversed. Click on OK to continue.".
        /// ConfirmUndoCreditMessageWithInvalidBalance has no placeholders.
        /// </summary>
        public virtual string ConfirmUndoCreditMessage
        {
            get { return "The credit for {0}, allocated to {1}, will be reversed. Click on OK to continue."; }
        }

        public virtual string ConfirmUndoCreditMessageWithInvalidBalance
        {
            get { return "Cannot Undo Credit, because customer balance has changed."; }
        }

        public virtual string ConfirmUndoCreditTitle
        {
            get { return "Confirm Undo Credit"; }
        }

        public virtual string UndoCreditSuccessMessage
        {
            get { return "The credit was unapplied successfully."; }
        }

        /// <summary>
        /// AmountCannotExceedRemainingBalance and AmountCannotExceedPayment are terse inline
        /// messages without full stops. They fit beside an entry field.
        /// </summary>
        public virtual string AmountCannotExceedRemainingBalance
        {
            get { return "Cannot Exceed Balance"; }
        }

        public virtual string AmountCannotExceedPayment
        {
            get { return "Cannot Exceed Payment"; }
        }

        public virtual string CollectedSaleApplyError
        {
            get { return "Unable to apply collected sale."; }
        }

        /// <summary>
        /// The text states that no further actions can be taken once the day is finalized. The
        /// getter only returns the text.
        /// </summary>
        public virtual string CollectedSaleFinalizedDayMessage
        {
            get { return "This business day has been finalized, no further action(s) can be taken on this page."; }
        }

        public virtual string CollectedSaleConfirmApplyPaymentTitle
        {
            get { return "Confirm Apply Payment"; }
        }

        public virtual string CollectedSaleConfirmApplyPayment
        {
            get { return "Please click OK to confirm that you want to apply:"; }
        }

        /// <summary>
        /// Three format items are required, for count, target and amount. string.Format(text, 3,
        /// "Account A", "$150.00") yields "3 invoice(s) to Account A for $150.00". The next
        /// property differs only in the singular "invoice" for a count of one.
        /// </summary>
        public virtual string CollectedSaleInvoiceSummary
        {
            get { return "{0} invoice(s) to {1} for {2}"; }
        }

        public virtual string CollectedSaleOneInvoiceSummary
        {
            get { return "{0} invoice to {1} for {2}"; }
        }

        /// <summary>
        /// Credit and Paid Out leftovers each have a header, a statement with two format items and
        /// a _Select prompt with one. string.Format(CollectedSaleRemainingAsCredit, "Account A",
        /// "$10.00") yields "Credit to be created for Account A for $10.00.".
        /// </summary>
        public virtual string CollectedSaleRemainingHeader_Credit
        {
            get { return "Credit"; }
        }

        public virtual string CollectedSaleRemainingAsCredit
        {
            get { return "Credit to be created for {0} for {1}."; }
        }

        public virtual string CollectedSaleRemainingAsCredit_Select
        {
            get { return "Please select customer to receive Credit in the amount of {0}:"; }
        }

        public virtual string CollectedSaleRemainingHeader_PaidOut
        {
            get { return "Paid Out"; }
        }

        public virtual string CollectedSaleRemainingAsPaidOut
        {
            get { return "Paid Out to be created for {0} for {1}."; }
        }

        /// <summary>
        /// The _Select prompts end with a colon, so the customer picker is expected to follow the
        /// text. The single format item is the amount.
        /// </summary>
        public virtual string CollectedSaleRemainingAsPaidOut_Select
        {
            get { return "Please select customer to receive Paid Out in the amount of {0}:"; }
        }

        public virtual string Apply
        {
            get { return "Apply"; }
        }

        /// <summary>
        /// The Abbr labels shorten headings for narrow layouts. TransBalanceAbbr returns "Balance",
        /// PaymentTotalAbbr "Total", RemainingBalanceAbbr "Remaining" and TotalAppliedAbbr
        /// "Applied".
        /// </summary>
        public virtual string TransBalanceAbbr
        {
            get { return "Balance"; }
        }

        public virtual string PaymentTotalAbbr
        {
            get { return "Total"; }
        }

        public virtual string RemainingBalanceAbbr
        {
            get { return "Remaining"; }
        }

        public virtual string TotalAppliedAbbr
        {
            get { return "Applied"; }
        }

        public virtual string CollectedSaleAccountFromPos
        {
            get { return "Account from POS"; }
        }

        public virtual string CollectedSaleAppliedTo
        {
            get { return "Applied To"; }
        }

        public virtual string QuarebexTax
        {
            get { return "QUAREBEX Tax"; }
        }

        public virtual string ThirdPartyTax
        {
            get { return "Third Party Tax"; }
        }
        /// <summary>
        /// From here through HPL, short property names return full department names, and some, such
        /// as FRL, return text identical to the name. The property name is the identifier, and the
        /// returned text is what is shown.
        /// </summary>
        public virtual string Acct
        {
            get { return "Accountant"; }
        }

        public virtual string Ops
        {
            get { return "Business Consultant"; }
        }

        public virtual string Exe
        {
            get { return "Executive Office"; }
        }

        public virtual string FM
        {
            get { return "Facilities Management"; }
        }

        public virtual string FRL
        {
            get { return "FRL"; }
        }

        public virtual string GOPS
        {
            get { return "GOP Strategy"; }
        }

        public virtual string HR
        {
            get { return "Human Resources"; }
        }

        public virtual string IT
        {
            get { return "Information Technology"; }
        }

        public virtual string IM
        {
            get { return "Interim Manager"; }
        }

        public virtual string LRE
        {
            get { return "Legal & Real Estate"; }
        }

        public virtual string LIC
        {
            get { return "Licensing Operations"; }
        }

        public virtual string MKT
        {
            get { return "Marketing"; }
        }

        public virtual string MKED
        {
            get { return "Marketing Education"; }
        }

        public virtual string MD
        {
            get { return "Menu Innovation and Quality"; }
        }

        public virtual string Foos
        {
            get { return "FO Strategic Investment"; }
        }

        public virtual string PR
        {
            get { return "Public Relations"; }
        }

        public virtual string Pur
        {
            get { return "Purchasing"; }
        }

        public virtual string MKSI
        {
            get { return "Service Innovation"; }
        }

        public virtual string MKSS
        {
            get { return "ServSafe"; }
        }

        public virtual string TRES
        {
            get { return "Treasury"; }
        }

        public virtual string CA
        {
            get { return "Community Affairs"; }
        }

        public virtual string EQ
        {
            get { return "Equipment"; }
        }

        public virtual string HOSP
        {
            get { return "Hospitality and Service Design"; }
        }

        public virtual string DWH
        {
            get { return "Heritage Diner"; }
        }

        public virtual string FC
        {
            get { return "Financial Consulting"; }
        }

        public virtual string LG
        {
            get { return "Legal"; }
        }

        public virtual string RE
        {
            get { return "Real Estate"; }
        }

        public virtual string LCTR
        {
            get { return "Licensee Training"; }
        }

        public virtual string CFAU
        {
            get { return "Restaurant Training (CFAU)"; }
        }

        public virtual string HPL
        {
            get { return "High Performance Leadership"; }
        }

        /// <summary>
        /// The Subject_ properties end in numbers that are neither sequential nor sorted in
        /// declaration order. The numbers appear only in the names, not in the returned text, so
        /// anything that refers to a subject depends on the exact name. Subject_1002 returns the
        /// same "Other" as the general Other property.
        /// </summary>
        public virtual string Subject_1018
        {
            get { return "Atlanta Fusion 2011"; }
        }

        public virtual string Subject_10
        {
            get { return "Brand Equity/Marketing"; }
        }

        public virtual string Subject_1004
        {
            get { return "QUAREBEX Card Redemption"; }
        }

        public virtual string Subject_1001
        {
            get { return "Corporate Catering"; }
        }

        public virtual string Subject_8
        {
            get { return "Equipment Purchase"; }
        }

        public virtual string Subject_3
        {
            get { return "Grand Opening Kitchen Package"; }
        }

        public virtual string Subject_1
        {
            get { return "Grand Opening Payroll"; }
        }

        public virtual string Subject_13
        {
            get { return "Meals"; }
        }

        public virtual string Subject_11
        {
            get { return "Misc. Operator Income"; }
        }

        public virtual string Subject_1002
        {
            get { return "Other"; }
        }

        public virtual string Subject_1003
        {
            get { return "Remodel/Relocation"; }
        }

        public virtual string Subject_7
        {
            get { return "Repair & Maintenance - Building"; }
        }

        public virtual string Subject_6
        {
            get { return "Repair & Maintenance - Equipment"; }
        }

        public virtual string Subject_5
        {
            get { return "Symbol of Success"; }
        }

        public virtual string Subject_9
        {
            get { return "Temporary Operator Exp - Rent"; }
        }

        public virtual string Subject_1017
        {
            get { return "Temporary Operator Exp - Utilities"; }
        }

        /// <summary>
        /// The travel subjects share the "Travel - " prefix inside each literal. Subject_12
        /// ("Travel - Other") sits among four-digit names but follows the same pattern.
        /// </summary>
        public virtual string Subject_1005
        {
            get { return "Travel - Airfare"; }
        }

        public virtual string Subject_1006
        {
            get { return "Travel - Airport Parking"; }
        }

        public virtual string Subject_1007
        {
            get { return "Travel - Baggage Charge"; }
        }

        public virtual string Subject_1008
        {
            get { return "Travel - Buses"; }
        }

        public virtual string Subject_1009
        {
            get { return "Travel - Fuel"; }
        }

        public virtual string Subject_1010
        {
            get { return "Travel - Lodging"; }
        }

        public virtual string Subject_1011
        {
            get { return "Travel - Mileage"; }
        }

        public virtual string Subject_1012
        {
            get { return "Travel - Misc. Parking"; }
        }

        public virtual string Subject_12
        {
            get { return "Travel - Other"; }
        }

        public virtual string Subject_1013
        {
            get { return "Travel - Rental Car"; }
        }

        public virtual string Subject_1014
        {
            get { return "Travel - Taxi/Trains"; }
        }

        public virtual string Subject_1015
        {
            get { return "Travel - Tolls"; }
        }

        /// <summary>
        /// The final member is a plain paging label with no placeholder. It has no connection to
        /// the financial entries above it.
        /// </summary>
        public virtual string RowsPerPage
        {
            get { return "Rows Per Page";}
        }
    }
}
