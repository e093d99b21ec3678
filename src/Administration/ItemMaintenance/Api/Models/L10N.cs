/*
 * Supplies the default English labels and messages for the item maintenance screen, marked with
 * the ItemMaintenance translation name. Each text is a virtual read-only property returning a
 * fixed string. A subclass can therefore override any single text while the rest keep these
 * defaults.
 */
using Brinofen.Web.UI.Config.Translations;

namespace Brinofen.Web.UI.Areas.Administration.ItemMaintenance.Api.Models
{
    [Translation("ItemMaintenance")]
    public class L10N
    {
		public virtual string ItemMaintenance => "Item Maintenance";

		public virtual string SearchItems => "Search Items...";

		public virtual string AllGroups => "All Groups";

		public virtual string Description => "Description";

		/// <summary>
		/// Column headings for the main item grid. Several are repeated further down as separate
		/// Report properties, so either copy can change without the other.
		/// </summary>
		public virtual string InventoryItemCost => "Inventory Item Cost";
		public virtual string InventoryUnit => "Inventory Unit";
		public virtual string OnHand => "On Hand";
		public virtual string SuggestedItem => "Suggested Item";
		public virtual string Save => "Save";
		public virtual string SaveSuccess => "Save Successful";

        /// <summary>
        /// Labels for the list filters: favorites, items with zero cost, and all items.
        /// </summary>
        public virtual string ToggleFavorite => "Toggle Favorite";
        public virtual string ViewFavorites => "View Favorites";
        public virtual string ViewZeroCost => "View Items With Zero Cost";
        public virtual string ViewAll => "View All";

        /// <summary>
        /// Confirmation texts shown before leaving the page with unsaved grid edits.
        /// </summary>
        public virtual string DiscardItemMaintenanceEdits => "Discard Item Maintenance Edits";
        public virtual string EditsHaveNotBeenSaved => "Your edits have not been saved and will be lost if you leave this page.";
        public virtual string Continue => "Continue";
        public virtual string ViewSuggestedItems => "View Suggested Items "; //added extra wite space to label. 
        public virtual string BuildTo => "Build To ";//added extra wite space to label.
        /// <summary>
        /// Shown when the favorites filter finds no favorite items for the store.
        /// </summary>
        public virtual string NoFavoritesChosen => "No favorite items have been selected for this store.";

        /// <summary>
        /// Texts for the multi-order ratio dialog, where order ratios are edited per distributor
        /// and their total is shown. It has its own discard warning for closing the window with
        /// unsaved edits.
        /// </summary>
        public virtual string ClickToSetRatios => "Click to Set Ratios.";
        public virtual string SetOrderRatio => "Set Order Ratio";
        public virtual string Distributor => "Distributor";
        public virtual string DistributorCode => "Distributor Code";
        public virtual string OrderRatio => "Order Ratio";
        public virtual string Cancel => "Cancel";
        public virtual string Apply => "Apply";
        public virtual string TotalOrderRatio => "Total Order Ratio";
        public virtual string DiscardMultiOrderRatioEdits => "Discard Multi-Order Ratio Edits";
        public virtual string RatioEditsHaveNotBeenSaved => "Your edits have not been saved and will be lost if you close this window.";

        /// <summary>
        /// Warning title and message for an entered cost that is outside the recommended range.
        /// </summary>
        public virtual string CostToleranceExceededTitle => "Cost Tolerance Exceeded";
        public virtual string CostToleranceExceededMessage => "You have entered a cost, resulting in a change that is outside of the normal recommended range.";
        public virtual string Ok => "Ok";
        public virtual string UsagePerThousand => "Usage Per Thousand";
        public virtual string Quantity => "Quantity";
        public virtual string AutoCalc => "Auto Calc";
        /// <summary>
        /// The texts starting with "Recipe Item - No" are shown for recipe items in place of the
        /// usage per thousand, safety stock and default quantity values.
        /// </summary>
        public virtual string BOMUsagePerThousand => "Recipe Item - No UPT";
        public virtual string Number => "Number";
        /// <summary>
        /// Unit labels the safety stock unit choice, and the three UnitOption texts below name its
        /// choices.
        /// </summary>
        public virtual string Unit => "Safety Stock Unit";
        public virtual string UnitOptionDays => "Days";
        public virtual string UnitOptionInventoryUnits => "Inventory Units";
        public virtual string UnitOptionPercentage => "Percentage";
        public virtual string BOMSafetyStock => "Recipe Item - No SS";
        public virtual string SafetyStock => "Safety Stock";
        public virtual string BOMDefaultOrderQty => "Recipe Item - No Default Qty";
        public virtual string DefaultOrderQty => "User Default Quantity";
        /// <summary>
        /// Menu title and names of the two grid views, plus the header of the alternate view's item
        /// details panel.
        /// </summary>
        public virtual string InvAndOrderSetupMainMenuTitle => "Inv. & Order Setup";
        public virtual string ViewsDefault => "Default View";
        public virtual string ViewsInventory => "Inventory View";
        public virtual string AltViewPanelGroupItemDetails => "Item Details";
        public virtual string SafetyStockAutoCalcLabel => "Safety Stock Auto Calc.";
        public virtual string UPTAutoCalcLabel => "UPT Auto Calc.";
        public virtual string DownloadCSV => "Download CSV";
        /// <summary>
        /// A composite format string with two placeholders, so it needs two arguments when
        /// formatted into a file name.
        /// </summary>
        public virtual string CSVFilename => "ItemDetails_{0}_{1}";
        public virtual string ViewMultiOrderItems => "View Multi Order Items";
        /// <summary>
        /// Warns that some multi-order items have ratios that do not total 100%.
        /// </summary>
        public virtual string MultiOrderItemsMissingRatio => "There are Multi Order Items that do not have a ratio of 100%. Please review these items.";
        public virtual string UseSystemCalculation => "Use System Calculation";
        public virtual string UPTSystemCalculated => "UPT - System Calculated";
        public virtual string SSSystemCalculated => "SS - System Calculated";
        /// <summary>
        /// The Report properties repeat grid headings as separate entries, so report wording can
        /// differ from the screen without touching the grid texts.
        /// </summary>
        public virtual string DescriptionReport => "Description";
        public virtual string InventoryItemCostReport => "Inventory Item Cost";
        public virtual string InventoryUnitReport => "Inventory Unit";
        public virtual string OnHandReport => "On Hand";
        public virtual string SuggestedItemReport => "Suggested Item";
        public virtual string UsagePerThousandReport => "Usage Per Thousand";
        public virtual string UPTAutoCalcLabelReport => "UPT Auto Calc";
        public virtual string SafetyStockReport => "Safety Stock";
        public virtual string SafetyStockAutoCalcLabelReport => "Safety Stock Auto Calc";
        public virtual string SafetyStockUnitReport => "Safety Stock Unit";
        public virtual string DefaultOrderQtyReport => "User Default Quantity";
        public virtual string BuildToReport => "Build To";
        public virtual string ProcessingTimeReport => "Processing Time";
        /// <summary>
        /// Texts for the processing time panel. The value is labelled in hours, and a default value
        /// can be chosen instead.
        /// </summary>
        public virtual string ProcessingTimePanelHeader => "Processing Time";
        public virtual string ProcessingTimeUseDefaultValue => "Use Default Value";
        public virtual string ProcessingTimeHours => "Hours";
        public virtual string UseProcessingTime => "Use Processing Time";
        /// <summary>
        /// Texts for the recommended minimum and maximum panel. NotForMultiOrderItems says the
        /// panel does not cover multi-order items.
        /// </summary>
        public virtual string RecommendedMinMax => "Recommended Min/Max";
        public virtual string Minimum => "Minimum";
        public virtual string Maximum => "Maximum";
        public virtual string NA => "N/A";
        public virtual string NotForMultiOrderItems => "Min / Max Not implemented for Multi Order Items";

    }
}
