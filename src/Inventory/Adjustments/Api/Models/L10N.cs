/*
 * Supplies the English display text for the inventory adjustment screens: waste, samples, food
 * donations, giveaways, history, searching and submission messages. Each entry is a read-only
 * virtual property that returns a constant string. A derived class can therefore override any
 * single entry, and callers holding an L10N reference get the replacement. The class is tagged
 * with a Translation attribute carrying "Adjustments". A few strings hold %Name% tokens that the
 * class itself never fills in.
 */
using Brinofen.Web.UI.Config.Translations;

namespace Brinofen.Web.UI.Areas.Inventory.Adjustments.Api.Models {
	[Translation( "Adjustments" )]
	public class L10N {
		/// <summary>
		/// Every read returns the same literal, and because the property is virtual, an override in
		/// a derived class replaces it for every caller.
		/// </summary>
		public virtual string AddItem => "Add Item";

		/// <summary>
		/// Returned exactly as written; nothing in this class substitutes into "(0)" or appends
		/// after the trailing space, so any composition happens where the text is used.
		/// </summary>
		public virtual string AddItemMessage => "Add (0) to ";
		
		public virtual string AddItems => "Add item(s)";
		
		public virtual string AddNewItems => "Add new item(s)";
		
		/// <summary>
		/// Empty-grid text for waste; AddNewSamplingItemToBegin just below is the matching text for
		/// samples.
		/// </summary>
		public virtual string AddNewItemToBegin => "No items have been added to waste";

		public virtual string AddNewSamplingItemToBegin => "No items have been added to sample";

		public virtual string AdjustmentSubmitFail => "Inventory Adjustment Failed Submit";
		
		public virtual string AdjustmentSubmitSuccess => "Inventory Adjustment Successfully Submitted";
		
		public virtual string AllItems => "All Items";
		
		public virtual string Back => "Back";
		
		public virtual string Cancel => "Cancel";
		
		public virtual string Close => "Close";
		
		public virtual string ConfirmDelete => "Confirm Delete";
		
		public virtual string Cost => "Cost";
		
		public virtual string Continue => "Continue";
		
		public virtual string Count => "Count";
		
		/// <summary>
		/// Contains the tokens %WhichCount% and %Description%, returned intact, so whoever shows
		/// this string must replace both before display.
		/// </summary>
		public virtual string CountingMessage => "Waste %WhichCount% of %Description%";
		
		public virtual string CustomRange => "Custom Range";
		
		public virtual string Date => "Date";
		
		public virtual string Days => "Days";
		
		public virtual string Delete => "Delete";
		
		public virtual string DeleteKey => "Del";
		
		public virtual string Description => "Description";
		
		public virtual string DiscardNewInventoryAdjustmentConfirmation => "Discard New Inventory Adjustment";
		
		public virtual string Finish => "Finish";
		
		public virtual string FinishAdjustment => "Finish Inventory Adjustment";
		
		public virtual string Finished => "Finished";
		
		public virtual string FinishedItems => "Finished Items";
		
		public virtual string FinishedWaste => "Finished Waste";

		public virtual string FoodDonation => "Food Donation";

		public virtual string FoodDonations => "Food Donations";

		public virtual string Giveaway => "Giveaway";

		public virtual string Giveaways => "Giveaways";

		public virtual string GiveawayToastMessage => "Please wait while Giveaways are loaded for the selected date range";

		public virtual string History => "History";
		
		public virtual string Inner => "Inner";
		
		public virtual string InventoryAdjustmentHistory => "Inventory Adjustment History";
		
		/// <summary>
		/// Warning text only; it describes an unsubmitted adjustment being lost on leaving but does
		/// nothing to prevent leaving.
		/// </summary>
		public virtual string InventoryAdjustmentNotRecorded => "This Adjustment has not been submitted. This request will be lost if you leave this page.";
		
		public virtual string InventoryAdjustments => "Inventory Adjustments";
		
		public virtual string InventoryCount => "Inventory Count";
		
		public virtual string InventoryWaste => "Inventory Waste";
		
		public virtual string ItemCode => "Code";
		
		public virtual string ItemDescription => "Item Description";
		
		public virtual string ItemNameSearch => "Item Name";
		
		public virtual string ItemQuantity => "Item Qty";
		
		public virtual string ItemsBeingModified => "Items being modified:";
		
		public virtual string Last => "Last";
		
		public virtual string LoadingMoreItemsMsg => "Loading more items...";
		
		public virtual string Location => "Location";
		
		public virtual string Menu => "Menu";
		
		/// <summary>
		/// Same text as History but a separate property, so the menu entry and the screen heading
		/// can be overridden independently.
		/// </summary>
		public virtual string MenuHistory => "History";
		
		public virtual string MenuRecordSamples => "Record Samples";
		
		public virtual string MenuRecordWaste => "Record Waste";

		public virtual string MenuRecordFoodDonations => "Record Food Donations";

		public virtual string NewItemMessage => "You have new items that require action.";
		
		public virtual string NoItemsHaveBeenFound => "No Item(s) have been found.";
		
		public virtual string NoItemsOfType => "No items of this type have been added";
		
		public virtual string NoMatchingItems => "No matching items";
		
		public virtual string NoProductsMessage => "Please add items to grid to waste";
		
		public virtual string NoBusinessDayForSampling => "There are no business dates available for you to record a sample. Please try again when there is an open business date available.";
		
		public virtual string Ordering => "Ordering";
		
		public virtual string Outer => "Outer";
		
		public virtual string Outers => "Outers";
		
		/// <summary>
		/// PageTitleSamples, PageTitleWaste and PageTitleFoodDonations repeat the matching Menu
		/// strings word for word, yet stay separate keys that an override can make differ.
		/// </summary>
		public virtual string PageTitleSamples => "Record Samples";
		
		public virtual string PageTitleWaste => "Record Waste";

		public virtual string PageTitleFoodDonations => "Record Food Donations";

		public virtual string Partial => "Partial";
		
		public virtual string PleaseEnterQuantityMsg => "Please enter at least one item.";
		
		public virtual string PleaseEnterReasonMsg => "Please enter a reason for each wasted item.";
		
		public virtual string ProductCode => "Product Code";
		
		public virtual string Raw => "Raw";
		
		public virtual string RawItems => "Raw Items";
		
		public virtual string RawWaste => "Raw Waste";
		
		public virtual string Reason => "Reason";
		
		public virtual string RemoveItem => "Remove Item";
		
		public virtual string SalesCategory => "Sales Category";
		
		public virtual string Sample => "Sample";
		
		public virtual string Samples => "Samples";
		
		public virtual string SampleToastMessage => "Please wait while Samples are loaded for the selected date range";
		
		public virtual string Search => "Search";
		
		public virtual string SearchForItems => "Search for items";
		
		public virtual string SearchItems => "Search items...";
		
		public virtual string SearchResults => "Search Results";
		
		public virtual string SelectReason => "Select Reason";
		
		public virtual string SubmitAdjustment => "Submit Adjustment";
		
		public virtual string ToggleFavorite => "Toggle Favorite";
		
		/// <summary>
		/// %Count% is left in place for the caller to replace; with a count of 12 the shown text
		/// would read "Count: 12".
		/// </summary>
		public virtual string TotalsMessage => "Count: %Count%";
		
		public virtual string Transfers => "Transfers";
		
		public virtual string Type => "Type";
		
		public virtual string Unit => "Unit";
		
		public virtual string Units => "Units";
		
		public virtual string MetricUnit => "Metric Unit";
		
		public virtual string User => "User";
		
		public virtual string ViewDetails => "View Details";
		
		public virtual string Waste => "Waste";
		
		public virtual string WasteAdjustments => "Waste Adjustments";
		
		public virtual string WasteSubmitted => "Waste Items successfully submitted.";
		
		public virtual string WasteTotal => "Waste Total";

		public virtual string TotalCost => "Total Cost";

		public virtual string InventoryAdjustmentReportDownloadButtonText => "Download PDF";

		/// <summary>
		/// The AdjustmentSource_ group gives one column header plus one label per source; the part
		/// after the underscore exists only in the property name.
		/// </summary>
		public virtual string AdjustmentSource_Header => "Source";
		public virtual string AdjustmentSource_POS => "POS";
		public virtual string AdjustmentSource_InFORM => "InFORM";
		public virtual string AdjustmentSource_API => "API";

		#region Lexicons

		/// <summary>
		/// Waste reason labels keyed by the number in each property name; the numbers are not
		/// contiguous and this class maps them to nothing, so any lookup by number must build these
		/// exact names.
		/// </summary>
		public virtual string WasteReason_76 => "Damaged Stock";
		public virtual string WasteReason_77 => "Expired";
		public virtual string WasteReason_78 => "Pest";
		public virtual string WasteReason_79 => "Past Hold Time";
		public virtual string WasteReason_200 => "Other";
		public virtual string WasteReason_201 => "Missing";
		public virtual string WasteReason_202 => "Inventory Item is inactive";
		public virtual string WasteReason_213 => "System auto-discontinue";
		public virtual string WasteReason_215 => "Dropped On Floor";

		#endregion
	}
}
