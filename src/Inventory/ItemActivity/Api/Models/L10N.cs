/*
 * Default English texts for the item activity page. Each property is a virtual getter returning a
 * fixed string, covering menu and grid labels, row names for transaction types, popup templates,
 * the add-item dialog and CSV export headers. The popup templates use {Name} placeholders and
 * "<br/>" line breaks, the form that the controller's TranslateKeysWithValues fills from a row's
 * Key=Value details.
 */
using System;
using System.Linq;
using System.Web;
using Brinofen.Web.UI.Config.Translations;

namespace Brinofen.Web.UI.Areas.Inventory.ItemActivity.Api.Models
{
    /// <summary>
    /// The attribute value is the same string as TranslationPageName in ItemActivityController.
    /// </summary>
    [Translation("ItemActivity")]
    public class L10N
    {
        public virtual string MainMenuTitle { get { return "Item Activity"; } }

        public virtual string ItemActivityDetailsPageTitle { get { return "Item Activity"; } }

        public virtual string GridNoItemSelectedMessage { get { return "An item has not yet been selected."; } }
        public virtual string HeaderSearchPlaceholderText { get { return "Search For Item..."; } }

        public virtual string RangePickerLongRangeWarningMessage { get { return "Please wait while item activity is loaded for the selected date range."; } }

        public virtual string HeaderItemDiscontinuedLabel { get { return "(Discontinued)"; } }

        public virtual string GridFetchingDataWarningMessage { get { return "Fetching item activity data..."; } }

        public virtual string GridTransactionColumnHeaderText { get { return "Transaction"; } }
        public virtual string GridPositiveMovementColumnHeaderText { get { return "In"; } }
        public virtual string GridNegativeMovementColumnHeaderText { get { return "Out"; } }
        public virtual string GridDateColumnHeaderText { get { return "Date"; } }
        public virtual string GridOnHandColumnHeaderText { get { return "On Hand"; } }

        public virtual string GridNoItemActivityRowText { get { return "No activity found for this date range."; } }

        public virtual string GridItemDiscontinuedRowText { get { return "This item was discontinued."; } }

        /// <summary>
        /// These row texts contain no placeholders, so filling them from a row's details leaves
        /// them as they are.
        /// </summary>
        public virtual string BeginningInventoryRowKey { get { return  "Beginning Inventory"; } }
        public virtual string ClosingInventoryRowKey { get { return "Closing Inventory"; } }

        public virtual string ItemDiscontinuedRowKey { get { return "This item was discontinued"; } }

        public virtual string DailySalesRowKey { get { return "Daily Sales"; } }

        public virtual string ReceivingRowKey { get { return "Order Received"; } }

        public virtual string TransferInRowKey { get { return "Transfer In"; } }
        /// <summary>
        /// The pending and cancelled variants embed "&lt;i&gt;" tags in the text, so the italics
        /// show only where the text is rendered as HTML; otherwise the tags appear literally.
        /// </summary>
        public virtual string TransferInPendingRowKey { get { return "Transfer In <i>(Pending)</i>"; } }
        public virtual string TransferInDeclinedRowKey { get { return "Transfer In <i>(Cancelled)</i>"; } }

        public virtual string TransferOutRowKey { get { return "Transfer Out"; } }
        public virtual string TransferOutPendingRowKey { get { return "Transfer Out <i>(Pending)</i>"; } }
        public virtual string TransferOutDeclinedRowKey { get { return "Transfer Out <i>(Cancelled)</i>"; } }

        public virtual string SampleRowKey { get { return "Adjustment-Sample"; } }

        public virtual string WasteRowKey { get { return "Adjustment-Waste"; } }

        /// <summary>
        /// Daily Giveaways
        /// </summary>
        public virtual string GiveawayRowKey { get { return "Daily Giveaways"; } }

        /// <summary>
        /// Four count keys (CountRowKey, CountSpotRowKey, CountCustomRowKey, CountOnHandRowKey)
        /// return the same "Spot Count" text, so those count types read alike unless a translation
        /// tells them apart.
        /// </summary>
        public virtual string CountRowKey { get { return "Spot Count"; } }
        public virtual string CountSpotRowKey { get { return "Spot Count"; } }
        public virtual string CountDailyRowKey { get { return "Daily Count"; } }
        public virtual string CountWeeklyRowKey { get { return "Weekly Count"; } }
        public virtual string CountPeriodicRowKey { get { return "Periodic Count"; } }
        public virtual string CountMonthlyRowKey { get { return "Monthly Count"; } }
        public virtual string CountCustomRowKey { get { return "Spot Count"; } }
        public virtual string CountOnHandRowKey { get { return "Spot Count"; } }
        /// <summary>
        /// "Depletion from Sales
        /// </summary>
        public virtual string UptUsageRowKey { get { return "Depletion from Sales"; } }

        //
        // Popup messages for InActivity Grid Rows
        //

        public virtual string ReceivingRowOriginalAmountPopupRowKey { get { return "Order Number: {OrderNumber}<br/>Original Quantity Received: {OriginalReceivedQty}<br/>Received By: {ReceivedBy}"; } }

        public virtual string ReceivingRowApplyDateChangedPopupRowKey { get { return "Order Number: {OrderNumber}<br/>Apply Date Changed<br/>Original Order Number: {OriginalOrderNumber}<br/>Received By: {ReceivedBy}"; } }

        /// <summary>
        /// Each {Name} is replaced by the value paired with Name in the row's details, and a
        /// placeholder with no pair stays as literal text. Example: with details
        /// "OrderNumber=10|ReceivedBy=" this becomes "Order Number: 10&lt;br/&gt;Received By: ".
        /// </summary>
        public virtual string ReceivingRowPopupMessageKey { get { return "Order Number: {OrderNumber}<br/>Received By: {ReceivedBy}"; } }

        public virtual string ReceivingRowPopupApplyDateAndAmountChangeMessageKey { get { return "Order Number: {OrderNumber}<br/>Order Apply Date Changed<br/>Original Order Number: {OriginalOrderNumber}<br/>Original Quantity Received: {OriginalReceivedQty}<br/>Received By: {ReceivedBy}"; } }

        public virtual string TransferInRowPopupMessageKey { get { return "Reference Number: {TransferId}<br/>From Store: {FromStore}<br/>From User: {FromUser}<br/>Received By: {ToUser}"; } }
        public virtual string TransferOutRowPopupMessageKey { get { return "Reference Number: {TransferId}<br/>To Store: {ToStore}<br/>From User: {FromUser}<br/>Received By: {ToUser}"; } }

        /// <summary>
        /// Waste and sample templates come in pairs, with and without a {TransactionWasteId}
        /// reference line; the sample version without a reference also omits {Source}.
        /// </summary>
        public virtual string WasteRowPopupMessageKey { get { return "Reference Number: {TransactionWasteId}<br/>Reason: {Reason}<br/>User: {User}<br/>Source: {Source}"; } }

        public virtual string WasteNoReferenceRowPopupMessageKey { get { return "Reason: {Reason}<br/>User: {User}<br/>Source: {Source}"; } }

        public virtual string SamplesRowPopupMessageKey { get { return "Reference Number: {TransactionWasteId}<br/>Reason: {Reason}<br/>User: {User}<br/>Source: {Source}"; } }

        public virtual string SamplesNoReferenceRowPopupMessageKey { get { return "Reason: {Reason}<br/>User: {User}"; } }

        /// <summary>
        /// The three count templates cover a count tied to a reference number, a count with only
        /// the user, and a custom count identified by name.
        /// </summary>
        public virtual string CountRowPopupMessageKey { get { return "Counted On Order Number: {ReferenceNumber}<br/>Counted By: {User}"; } }

        public virtual string CountRowNoReferencePopupMessageKey { get { return "Counted By: {User}"; } }

        public virtual string CountRowCustomCountPopupMessageKey { get { return "Custom Count: {CustomCountName}<br/>Counted By: {User}"; } }

        /// <summary>
        /// Add New Items
        /// </summary>
        public virtual string AddNewItems { get { return "Search for item"; } }
        public virtual string Search { get { return "Search"; } }
        public virtual string SearchForItems { get { return "Search for items"; } }
        public virtual string NoItemsHaveBeenFound { get { return "No items have been found."; } }
        public virtual string Cancel { get { return "Cancel"; } }
        public virtual string AddItems { get { return "View Item"; } }
        public virtual string AddItemGridDescriptionColumnHeader { get { return "Description"; } }
        public virtual string AddItemGridTypeColumnHeader { get { return "Type"; } }
        public virtual string AddItemGridTypeRecipeLabelText { get { return "Recipe"; } }
        public virtual string AddItemGridTypeInventoryLabelText { get { return "Inventory"; } }
        public virtual string AddItemGridItemDiscontinuedLabelText { get { return "Discontinued"; } }

        /// <summary>
        /// Uses the numbered slots {0} and {1} of string.Format rather than the {Name} form of the
        /// popup templates, so TranslateKeysWithValues would leave it unchanged.
        /// </summary>
        public virtual string CsvFileName { get { return "ItemActivity_{0}_{1}"; } }

        public virtual string DownloadCSV { get { return "Download CSV"; } }

        /// <summary>
        /// CSV headers are kept separate from the grid headers above, although several share the
        /// same text.
        /// </summary>
        public virtual string CsvItemDescriptionColumnHeaderText { get { return "Item (Code)"; } }
        public virtual string CsvItemUnitColumnHeaderText { get { return "Unit"; } }
        public virtual string CsvItemTransactionColumnHeaderText { get { return "Transaction"; } }
        public virtual string CsvItemInColumnHeaderText { get { return "In"; } }
        public virtual string CsvItemOutColumnHeaderText { get { return "Out"; } }
        public virtual string CsvItemDetailsColumnHeaderText { get { return "Details"; } }
        public virtual string CsvItemDateColumnHeaderText { get { return "Date"; } }
        public virtual string CsvItemOnHandColumnHeaderText { get { return "On Hand"; } }
    }
}
