/*
 * Holds the English default text for the report portal as read-only virtual string properties,
 * each returning a fixed literal, so a subclass can override any single key while every other key
 * keeps its default here. The keys cover the page chrome, the generate actions and their result
 * messages, and the option texts for individual report filters. They also cover generic parameter
 * captions, menu entries, mobile report titles, per-report notes and report group names. No
 * property holds state or reads another, so they can be read in any order and each read returns
 * the same text.
 */
using Brinofen.Web.UI.Config.Translations;

namespace Brinofen.Web.UI.Areas.Reporting.ReportPortal.Api.Models
{
    /// <summary>
    /// The attribute is applied once, at class level, with the argument ReportPortal; none of the
    /// properties below carries an attribute of its own.
    /// </summary>
    [Translation("ReportPortal")]
    public class L10N
    {

        /// <summary>
        /// ReportPortalSubMenuLabel and PageTitle return the same text but are separate keys, so an
        /// override can rename the submenu entry without touching the page heading.
        /// </summary>
        public virtual string ReportPortalSubMenuLabel => "Report Portal";

        public virtual string PageTitle => "Report Portal";

        /// <summary>
        /// The button caption is followed by five action texts, one per output choice: PDF, CSV,
        /// Excel, HTML and the Download Center.
        /// </summary>
        public virtual string GenerateReportButton => "Generate Report";

        public virtual string GenerateReportAsPdfAction => "Generate as PDF";

        public virtual string GenerateReportAsCsvAction => "Generate as CSV";

        public virtual string GenerateReportAsExcelAction => "Generate as Excel";

        public virtual string GenerateReportAsHtmlAction => "Generate as HTML";

        /// <summary>
        /// This is the only action text that names the Download Center, the same place the three
        /// queued-report messages below refer to.
        /// </summary>
        public virtual string GenerateReportInDownloadCenterAction => "Generate in Download Center";

        public virtual string StoreLabel => "Store";

        public virtual string DateLabel => "Date";

        public virtual string AddItemButton => "Add Item";

        public virtual string AddItemsButton => "Add Items";

        /// <summary>
        /// Plain text with no placeholder or markup, so it can be shown as it stands.
        /// </summary>
        public virtual string ReportGenerateSuccess => "Report generated successfully.";

        /// <summary>
        /// Plain-text form of the queued message. The next two keys use the same wording but wrap
        /// Download Center in an anchor tag, so they render as a link only where the caller inserts
        /// them as HTML; escaped, the tag would appear literally.
        /// </summary>
        public virtual string ReportGenerateToDownloadCenter =>
            "The report has been queued for download in the Download Center.";
        /// <summary>
        /// The href is the site root followed by a hash route, so the part after #
        /// (/Utilities/DownloadCenter) is a URL fragment that the browser keeps and does not send
        /// to the server. Single quotes around the attribute let the C# literal avoid escaped
        /// double quotes.
        /// </summary>
        public virtual string ReportGenerateToDownloadCenterRedirectHtml =>
            "The report has been queued for download in the <a href='/#/Utilities/DownloadCenter'>Download Center</a>.";

        /// <summary>
        /// Differs from the previous link only by the query string bypass_sso=true. It sits before
        /// the #, as URL syntax requires, so it is sent with the request for the root page while
        /// the fragment still selects /Utilities/DownloadCenter. Placed after the #, it would
        /// become part of the fragment and never reach the server.
        /// </summary>
        public virtual string ReportGenerateToDownloadCenterRedirectHtmlWithOktaByPass =>
            "The report has been queued for download in the <a href='/?bypass_sso=true#/Utilities/DownloadCenter'>Download Center</a>.";

        /// <summary>
        /// Captions for picking a report group and then a report within it; ReportFiltersLabel
        /// heads a choice whose two option texts follow.
        /// </summary>
        public virtual string SelectReportGroupLabel => "Select report group";

        public virtual string ReportFiltersLabel => "Report Filters";

        /// <summary>
        /// The two option texts differ only in whether inactive reports are included, giving a
        /// two-way choice.
        /// </summary>
        public virtual string ReportFiltersActiveAndInactiveOpt => "Active and inactive reports";

        public virtual string ReportFiltersActiveOnlyOpt => "Active reports only";

        public virtual string SelectReportLabel => "Select report";

        /// <summary>
        /// Worded as a prompt rather than a report title, for the entry the report list shows
        /// before a report is chosen.
        /// </summary>
        public virtual string SelectReportDefaultOptionText => "Please select a report";

        /// <summary>
        /// Header and field labels for the report details panel. Each of the four labels carries
        /// its own trailing colon, so a caller should not add another one.
        /// </summary>
        public virtual string ReportDetailsPanelHeader => "Report Details";

        public virtual string ReportDetailsPanelReportFormatLabel => "Report format:";

        public virtual string ReportDetailsPanelActiveReportLabel => "Active report:";

        public virtual string ReportDetailsPanelQueuedReportLabel => "Queued report:";

        public virtual string ReportDetailsPanelReportIdLabel => "Report ID:";

        public virtual string NoReportsInGroupMessage => "No reports available in this group.";

        /// <summary>
        /// Unlike DateRangeLimit, this text has no placeholder, so any date shown with it has to be
        /// placed next to it by the caller.
        /// </summary>
        public virtual string WeekOf => "Week of";

        /// <summary>
        /// Composite format string with one slot: string.Format(DateRangeLimit, 31) gives "Range
        /// between start and end date limited to 31 day(s)." An override must keep {0} or the
        /// number disappears, and an unmatched brace would make string.Format throw a
        /// FormatException. The "day(s)" wording covers 1 and larger counts without plural logic.
        /// </summary>
        public virtual string DateRangeLimit => "Range between start and end date limited to {0} day(s).";

        /// <summary>
        /// Search caption for stores, distinct from SelectStore further down and from StoreLabel.
        /// </summary>
        public virtual string SearchForStores => "Search For Stores";

        public virtual string Description => "Description";

        /// <summary>
        /// Filter options for the multi-item selector: all items, suggested, non-suggested and
        /// already selected.
        /// </summary>
        public virtual string MultiItemSelectorFilterAllItems => "All Items";

        public virtual string MultiItemSelectorFilterSuggestedItems => "Suggested Items";

        public virtual string MultiItemSelectorFilterNonSuggestedItems => "Non Suggested Items";

        public virtual string MultiItemSelectorFilterSelectedItems => "Selected Items";
        /// <summary>
        /// Same text as AddItemsButton above, but a separate key, so an override of one leaves the
        /// other unchanged.
        /// </summary>
        public virtual string MultiItemSelectorAddItemsButton => "Add Items";

        /// <summary>
        /// Six option texts for the inventory adjustment filter. Four key names contain Waste, but
        /// only the first text shows the word, so that grouping exists only in the key names.
        /// </summary>
        public virtual string InventoryAdjustmentFilterWasteAdjustments => "Waste Adjustments";

        public virtual string InventoryAdjustmentFilterWasteRawItems => "Raw Items";

        public virtual string InventoryAdjustmentFilterWasteFinishedItems => "Finished Items";

        public virtual string InventoryAdjustmentFilterWasteFoodDonations => "Food Donations";

        public virtual string InventoryAdjustmentFilterSamples => "Samples";

        public virtual string InventoryAdjustmentFilterGiveaways => "Giveaways";

        /// <summary>
        /// The two wage options pair with the WageRate caption further down.
        /// </summary>
        public virtual string WageRateFilterAverageOptionText => "Average Wage";

        public virtual string WageRateFilterActualOptionText => "Actual Wage";

        /// <summary>
        /// The numbers in these key names run from 1 to 13 without gaps. The words after each
        /// number are not always the displayed text: Enum6DnGTotal, for example, shows "D&amp;G
        /// Total".
        /// </summary>
        public virtual string CashierKeystrokesEnum1NetInsideSales => "Net Inside Sales";

        public virtual string CashierKeystrokesEnum2CheckAverage => "Check Average";

        public virtual string CashierKeystrokesEnum3Refunds => "Refunds";

        public virtual string CashierKeystrokesEnum4CashOver => "Cash Over";

        public virtual string CashierKeystrokesEnum5CashShort => "Cash Short";

        public virtual string CashierKeystrokesEnum6DnGTotal => "D&G Total";

        public virtual string CashierKeystrokesEnum7DnGShort => "D&G Short";

        public virtual string CashierKeystrokesEnum8DnGOver => "D&G Over";

        /// <summary>
        /// Corrections before and after total are separate keys with parallel wording, as are the
        /// D&amp;G short and over pair above.
        /// </summary>
        public virtual string CashierKeystrokesEnum9CorrectionsBefore => "Corrections Before Total";

        public virtual string CashierKeystrokesEnum10CorrectionsAfter => "Corrections After Total";

        public virtual string CashierKeystrokesEnum11CanceledTransactions => "Canceled Transactions";

        public virtual string CashierKeystrokesEnum12MiscSales => "Miscellaneous Sales";

        public virtual string CashierKeystrokesEnum13CashierName => "Cashier Name";

        /// <summary>
        /// Select/remove-all texts for the cashier list. The customer statement list below uses
        /// "Select All" with "Deselect All" instead, so each screen's wording can change on its
        /// own.
        /// </summary>
        public virtual string CashierKeystrokesAllCashiers => "Select All";

        public virtual string CashierKeystrokesRemoveAllCashiers => "Remove All";

        /// <summary>
        /// Empty-result message for the cashier list; it names the date range as the thing to
        /// change.
        /// </summary>
        public virtual string CashierKeystrokesNoMatchingCashiers => "No cashiers found for the selected date range.";

        /// <summary>
        /// Count selector captions. The same texts recur as the generic keys DateRange, CountType,
        /// StartCount and EndCount in the parameter block below, each overridable separately.
        /// </summary>
        public virtual string CountSelectorDateRange => "Date Range";

        public virtual string CountSelectorCountType => "Count Type";

        public virtual string CountSelectorStartCount => "Start Count";

        public virtual string CountSelectorEndCount => "End Count";

        /// <summary>
        /// Shown when the chosen date range and count type match no counts; it names both inputs.
        /// </summary>
        public virtual string CountSelectorNoCountsInRange => "No counts match the selected date range and count type.";

        /// <summary>
        /// Sort options for the customer statement; direction comes from Ascending and Descending
        /// below.
        /// </summary>
        public virtual string CustomerStatmentSortSalesDate => "Sales Date";

        public virtual string CustomerStatmentSortInvoiceNumber => "Invoice Number";

        public virtual string CustomerStatmentSortAge => "Age";

        /// <summary>
        /// The three statement types use the same phrases as the customer statement notes text in
        /// MobileReportNotes1102.
        /// </summary>
        public virtual string StatementTypeAllTransactions => "All Transactions";
        public virtual string StatementTypePaymentsOnly => "Payments Only";

        public virtual string StatementTypeOutstandingBalance => "Outstanding Balance";

        public virtual string Ascending => "Ascending";

        public virtual string Descending => "Descending";

        /// <summary>
        /// Key names keep the spelling Statment. A subclass override must use these exact names, or
        /// it adds a new member instead of replacing this text.
        /// </summary>
        public virtual string CustomerStatmentAllCustomers => "Select All";

        public virtual string CustomerStatmentRemoveAllCustomers => "Deselect All";

        public virtual string CustomerStatmentNoMatchingCashiers => "No Customers found.";

        public virtual string CustomerStatmentReportType => "Report Type.";

        /// <summary>
        /// Nine count-type options, from All through Custom3. The custom texts have no space before
        /// the digit.
        /// </summary>
        public virtual string StockCountWorkSheetCountTypeAll => "All";

        public virtual string StockCountWorkSheetCountTypeSpot => "Spot Check";

        public virtual string StockCountWorkSheetCountTypeDaily => "Daily";

        public virtual string StockCountWorkSheetCountTypeWeekly => "Weekly";

        public virtual string StockCountWorkSheetCountTypePeriodic => "Periodic";

        public virtual string StockCountWorkSheetCountTypeMonthly => "Monthly";

        public virtual string StockCountWorkSheetCountTypeCustom1 => "Custom1";

        public virtual string StockCountWorkSheetCountTypeCustom2 => "Custom2";

        public virtual string StockCountWorkSheetCountTypeCustom3 => "Custom3";
        /// <summary>
        /// Customer listing sort options, then a three-way status choice of All, Active and
        /// Inactive.
        /// </summary>
        public virtual string CustomerListingSortCustomerName => "Customer Name";
        public virtual string CustomerListingSortTranactionDate => "Transaction Date";
        public virtual string CustomerListingStatusAll => "All";
        public virtual string CustomerListingStatusActive => "Active";
        public virtual string CustomerListingStatusInactive => "Inactive";

        /// <summary>
        /// From AdjustmentType to WorksheetSortBy, these parameter captions are in case-insensitive
        /// alphabetical order. Several repeat earlier texts under new keys, such as Date beside
        /// DateLabel and Store beside StoreLabel.
        /// </summary>
        public virtual string AdjustmentType => "Adjustment Type";

        public virtual string BenchmarkLevel => "Benchmark Level";

        public virtual string Cancelled => "Cancelled";

        public virtual string Cashiers => "Cashiers";

        public virtual string Cleared => "Cleared";

        public virtual string CountType => "Count Type";

        public virtual string Customers => "Customers";

        public virtual string Date => "Date";

        public virtual string DateRange => "Date Range";

        public virtual string EndCount => "End Count";

        /// <summary>
        /// EntityList returns its own key name as text, not a worded caption; MxCurrencySymbol
        /// below does the same.
        /// </summary>
        public virtual string EntityList => "EntityList";

        public virtual string EntityName => "Entity Name";

        public virtual string ExcludeMobileOrders => "Exclude Mobile Orders";

        public virtual string Finalized => "Finalized";

        public virtual string ItemList => "Item List";

        public virtual string Items => "Items";

        public virtual string Month => "Month";

        /// <summary>
        /// Same pattern as EntityList: the text equals the key name.
        /// </summary>
        public virtual string MxCurrencySymbol => "MxCurrencySymbol";

        public virtual string OrganizebyCategory => "Organize by Category";

        public virtual string PrintMode => "Print Mode";

        public virtual string Refunded => "Refunded";

        public virtual string ReportType => "Report Type";

        public virtual string ShowonlyTBCSales => "Show only TBC Sales";

        public virtual string ShowSundays => "Show Sundays";

        public virtual string SortBy => "Sort By";

        public virtual string SortDirection => "Sort Direction";

        /// <summary>
        /// Same text as CountSelectorStartCount, kept as an independent key.
        /// </summary>
        public virtual string StartCount => "Start Count";

        public virtual string Status => "Status";

        public virtual string Store => "Store";

        public virtual string Stored => "Stored";

        public virtual string SuggestedItemFilter => "Suggested Item Filter";

        public virtual string Supplier => "Supplier";

        public virtual string TranAborted => "Tran Aborted";

        public virtual string WageRate => "Wage Rate";

        public virtual string WorksheetSortBy => "Worksheet SortBy";

        /// <summary>
        /// Sits outside the alphabetical block above; it is a separate key from SearchForStores and
        /// StoreLabel.
        /// </summary>
        public virtual string SelectStore => "Select Store";

        /// <summary>
        /// Caption for the main navigation entry, followed by the menu entry texts.
        /// </summary>
        public virtual string ReportMenuMainNavigation => "Reports";

        public virtual string ReportMenuItemSalesSummary => "Sales Summary";
        public virtual string ReportMenuItemInvExtensionReport => "Inventory Extension";
        /// <summary>
        /// Four of these six entry keys end in a number (439, 435, 1071, 1110). The same number
        /// ends a MobileReportNotes key whose text describes the same report, e.g. 439 and the
        /// Daily Sales Report note.
        /// </summary>
        public virtual string ReportMenuItemDailySalesReport439 => "Daily Sales";
        public virtual string ReportMenuItemDayTrackReport435 => "Day Track";
        public virtual string ReportMenuItemCashierKeystrokeReport1071 => "Cashier Keystroke Summary";
        public virtual string ReportMenuItemInventoryActivityReport1110 => "Inventory Activity Report";

        /// <summary>
        /// Mobile report titles, one key per report. Some repeat menu entry texts, and
        /// MobileReportDayTrack writes "DayTrack" without the space used in
        /// ReportMenuItemDayTrackReport435.
        /// </summary>
        public virtual string MobileReportAdjustmentHistoryReport => "Adjustment History Report";
        public virtual string MobileReportOrdersNotReceived => "Orders Not Received";
        public virtual string MobileReportReceiveDetailReport => "Receive Detail Report";
        public virtual string MobileReportSalesSummaryReport => "Sales Summary Report";
        public virtual string MobileReportStockCountWorkSheetReport => "Stock Count WorkSheet Report";
        public virtual string MobileReportSuggestedOrdersItemsDetail => "Suggested Orders - Items Detail";
        public virtual string MobileReportTransferSummaryReport => "Transfer Summary Report";
        public virtual string MobileReportDailyInventoryCountSheet => "Daily Inventory Count Sheet";
        public virtual string MobileReportInventoryActivity => "Inventory Activity";
        public virtual string MobileReportInventoryExtension => "Inventory Extension";
        public virtual string MobileReportChangeFundVariance => "Change Fund Variance";
        public virtual string MobileReportCustomerSales => "Customer Sales";
        public virtual string MobileReportDailyReportSummarySheet => "Daily Report Summary Sheet";
        public virtual string MobileReportDailySales => "Daily Sales";
        public virtual string MobileReportDayCharacteristics => "Day Characteristics";
        public virtual string MobileReportDeferredOrders => "Deferred Orders";
        public virtual string MobileReportDepositSummary => "Deposit Summary";
        public virtual string MobileReportDepositSummarySmartSafe => "Deposit Summary Smart Safe";
        public virtual string MobileReportDispatchReportSmartSafe => "Dispatch Report Smart Safe";
        public virtual string MobileReportMonthlySalesSummary => "Monthly Sales Summary";
        public virtual string MobileReportOnDemandSales => "On Demand Sales";
        public virtual string MobileReportOutsideSales => "Outside Sales";
        public virtual string MobileReportPaidInPaidOutSummary => "Paid In & Paid Out Summary";
        public virtual string MobileReportTaxExemptSales => "Tax Exempt Sales";
        public virtual string MobileReportCustomerListing => "Customer Listing";
        public virtual string MobileReportCustomerStatement => "Customer Statement";
        public virtual string MobileReportDiscountsGiveaways => "Discounts & Giveaways";
        public virtual string MobileReportGiveawaysSummary => "Giveaways Summary";
        public virtual string MobileReportSamplesSummary => "Samples Summary";
        public virtual string MobileReportCashierAdjustmentSummary => "Cashier Adjustment Summary";
        public virtual string MobileReportCashierKeystrokeSummaryReport => "Cashier Keystroke Summary Report";
        public virtual string MobileReportDayTrack => "DayTrack";
        public virtual string MobileReportSuggestedCountUsageByItem => "Suggested Count Usage By Item";
        public virtual string MobileReportSuggestedCountUsageByStore => "Suggested Count Usage By Store";
        public virtual string MobileReportTransactionSummaryeJournalReport => "Transaction Summary eJournal Report";
        public virtual string MobileReportSupplyOrderItemsOnOrder => "Supply Order - Items On Order";

        /// <summary>
        /// Each note is joined from string literals with +. C# folds such literals into a single
        /// constant at compile time, so nothing is joined at run time. Spaces at the end of each
        /// part stay in the result; this one ends with two spaces.
        /// </summary>
        public virtual string MobileReportNotes1071 => "The Cashier Keystroke Summary Report displays the summarized data highlighting cashier performance.   " +
                "Reviewing cashier performance over time helps identify irregular keystroke trends and training issues.  ";
        /// <summary>
        /// Multi-part notes depend on each part ending in a space, as in the 1022 note ("Monthly
        /// Count. " + "This data..."); without it the sentences would run together.
        /// </summary>
        public virtual string MobileReportNotes128 => "The Daily Inventory Count Sheet displays all items that are included in the Travel Path and selected for daily count in Maintain Inventory Items.  ";
        public virtual string MobileReportNotes330 => "";
        public virtual string MobileReportNotes435 => "The Day Track Report displays the restaurant’s sales, transactions, and labor productivity numbers throughout the month.  " +
                "It offers comparisons against metrics from the same day of week in the prior year, as well as against labor benchmarks.";
        public virtual string MobileReportNotes439 => "The Daily Sales Report displays the daily sales activity by cashier using information from the POS and InFORM.  " +
                "Use to monitor cashier activity including cash and coupons over/short, refunds, deletions, and outside sales.";
        public virtual string MobileReportNotes441 => "SSRS version of Receive Detail Report";
        /// <summary>
        /// Text joined from two parts; the trailing space after "inventory." is part of the
        /// returned string.
        /// </summary>
        public virtual string MobileReportNotes1022 => "The Inventory Extension Report shows the count, cost, and extended value of the Monthly Count. " +
                "This data feeds into the P&L. Note: This report does not include counted expense items as they are not valued as a part of inventory. ";
        public virtual string MobileReportNotes1051 => "The Giveaways Summary Report details giveaway activity by product for a selected time period. " +
                "This information also displays on the monthly Discounts & Giveaways Report.";
        public virtual string MobileReportNotes1052 => "The Deposit Summary Report displays the deposit(s) entered for the selected business date(s).  " +
                "The report also provides record history of the date/time the information was entered in InFORM and the person that completed the entry.";
        public virtual string MobileReportNotes1053 => "The Paid In & Paid Out Summary Report displays the Paid In & Paid Out information by date and cashier " +
                "for a selected time period. It displays the category and description for each amount and subtotals the report by category.";
        /// <summary>
        /// Three literals joined into one constant; each break falls after a space or comma, so the
        /// sentence reads straight through.
        /// </summary>
        public virtual string MobileReportNotes1055 => "The Deposit Summary Smart Safe Report displays the deposit(s) entered for the selected business date(s), " +
                "as well as total Change Fund Received, Change Fund Deposited, and ending Change Fund values. " +
                "The report also provides record history of the person that completed the entry.";
        public virtual string MobileReportNotes1067 => "The Daily Report Summary Sheet is a one page report displaying the summary of all Daily Reports for " +
                "the month by sales date. Use to compare daily information, while looking at the month as a whole.  ";
        public virtual string MobileReportNotes1068 => "The Monthly Sales Summary Report displays a summary of the daily sales activity for the month separated in " +
                "columns by type; i.e. Outside, Inside, Tax Exempt, Customer Count, Check Average, and Credit Card sales.";
        public virtual string MobileReportNotes1072 => "The Samples Summary Report details sampling activity by category for a selected time period. This information " +
                "also displays on the monthly Discounts & Giveaways Report.";
        public virtual string MobileReportNotes1086 => "The Discounts and Giveaway Report displays the D&G Summary, Discounts Total, Samples by Category, and Giveaways " +
                "per Product for a selected month.  It is used in calculating the food and paper cost of discounts and giveaways.";
        public virtual string MobileReportNotes1088 => "The Tax Exempt Sales Report displays all tax exempt sales by customer for a selected time period. It shows the " +
                "tax exempt ID, date of sale and amount of the sale.  *Note: the customer name and tax exempt ID must be entered on the register.";
        public virtual string MobileReportNotes1089 => "";
        public virtual string MobileReportNotes1092 => "The Cashier Adjustment Summary Report displays the cashier drawer modifications including the modifier’s name, the " +
                "date and time.  This information allows the user to research changes to cashier drawers. ";
        public virtual string MobileReportNotes1095 => "The Customer Listing Report displays all customer contact information sorted alphabetically. ";
        public virtual string MobileReportNotes1097 => "The Customer Sales Report displays customer Payments and Sales Details for the month.   It shows the original Sale Date " +
                "and Sale Amount and lists Collected, Overpayment, Credit Used, and Balance Due amounts by customer. ";
        public virtual string MobileReportNotes1102 => "The Customer Statement Report displays the outstanding balance, payments only, or all transactions for one or all customers. " +
                "This can be used to print a statement that shows the customer’s activity or outstanding balance in addition to the aging of that balance. ";
        /// <summary>
        /// Four parts joined into the longest note. The parenthesised list and the closing "Note:"
        /// sentence are part of the same single string.
        /// </summary>
        public virtual string MobileReportNotes1110 => "The Inventory Activity Report displays variance between what was used and what was rung in the register " +
                "between the dates selected. This does not include locally setup POS items and miscellaneous sales. It breaks down inventory that came in and out " +
                "of the system during that period and displays potential unaccounted for product. (Waste, theft, local POS item sales) Note: Items not in a recipe " +
                "will be inaccurate as the usage values are based on items sold at the register.";
        public virtual string MobileReportNotes1295 => "";
        public virtual string MobileReportNotes1310 => "";
        public virtual string MobileReportNotes1315 => "Similar to TransferSummaryRS08 report but with groupings on UTM and Date, truncation of costs to 2 decimals and reporting unit conversions.";
        public virtual string MobileReportNotes1368 => "Displays Dispatch History to analyze dispatch data across multiple trading days.";
        public virtual string MobileReportNotes1369 => "The Change Fund Variance Report displays all of the change fund counts, variances, comments and username " +
                "for a given date range. Use to monitor variances and reasons for change fund discrepancies.";
        public virtual string MobileReportNotes1380 => "";
        public virtual string MobileReportNotes1392 => "";
        public virtual string MobileReportNotes1393 => "";
        public virtual string MobileReportNotes1394 => "";
        public virtual string MobileReportNotes1395 => "";
        /// <summary>
        /// Short notes: 1396 and 1397 name their report with a target in parentheses. 1398 and 1399
        /// describe Suggested Count usage by store and by item, matching the ByStore and ByItem
        /// title keys above.
        /// </summary>
        public virtual string MobileReportNotes1396 => "Adjustment History Report (for MxConnect).";
        public virtual string MobileReportNotes1397 => "Sales Summary Report (for MxConnect).";
        public virtual string MobileReportNotes1398 => "This report will return information about the usage of the Suggested Count functionality by Store";
        public virtual string MobileReportNotes1399 => "This report will return information about the usage of the Suggested Count functionality by Item";

        /// <summary>
        /// Nine report group names. "Daily Sales", "Customers" and "Discounts &amp; Giveaways"
        /// repeat texts of other keys under separate names.
        /// </summary>
        public virtual string MobileGroupReportStoreReports => "Store Reports";

        public virtual string MobileGroupReportProductManagement => "Product Management";

        public virtual string MobileGroupReportDailySales => "Daily Sales";

        public virtual string MobileGroupReportCustomers => "Customers";

        public virtual string MobileGroupReportDiscountsGiveaways => "Discounts & Giveaways";

        public virtual string MobileGroupReportManagement => "Management";

        public virtual string MobileGroupReportAdmin => "Admin";

        public virtual string MobileGroupReportSalesAnalysis => "Sales Analysis";

        public virtual string MobileGroupReportSupplyChain => "Supply Chain";
        /// <summary>
        /// Same text as ReportMenuItemSalesSummary, but its own key, so a title override does not
        /// change the menu entry.
        /// </summary>
        public virtual string SalesSummaryTitle => "Sales Summary";
    }
}
