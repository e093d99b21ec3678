/*
 * English default texts for the help-desk scripts page, under the translation key "HelpDesk". The
 * keys fall into groups: page chrome, search-field labels, result and outcome messages, per-script
 * display names and descriptions, and input-parameter labels. Every property is virtual, so a
 * subclass can return other text.
 */
using Brinofen.Web.UI.Config.Translations;

namespace Brinofen.Web.UI.Areas.Administration.HelpDesk.Api.Models
{
    [Translation("HelpDesk")]
    public class L10N
    {
        public virtual string PageTitle => "Help Desk Scripts";
        public virtual string Review => "Review";
        public virtual string NoScripts => "There are currently no scripts available for you to run.";
        public virtual string Close => "Close";
        public virtual string Refresh => "Refresh";
        public virtual string Script => "Script";
        public virtual string Select => "Select";

        public virtual string SearchFor => "Search for";
        public virtual string OrgLevel => "Org Level";
        public virtual string Store => "Store";
        public virtual string Zone => "Zone";
        public virtual string ZoneType => "Zone Type";
        public virtual string Date => "Date";

        public virtual string InventoryItem => "Inventory Item";
        public virtual string Value => "Value";
        public virtual string Execute => "Execute";

        /// <summary>
        /// {0} is filled with a count. For example, 5 gives "5 record(s) displayed.".
        /// </summary>
        public virtual string AffectedRecordsInfo => "{0} record(s) displayed.";

        public virtual string True => "True";
        public virtual string False => "False";

        /// <summary>
        /// {0} takes the number of updated records, as in "Update script was executed successfully.
        /// 3 record(s) updated.".
        /// </summary>
        public virtual string UpdateScriptExecutionSuccessResult => "Update script was executed successfully. {0} record(s) updated.";
        public virtual string TicketNumber => "Ticket #";
        public virtual string Reason => "Reason";
        public virtual string Required => "Required";

        /// <summary>
        /// Prefix text, apparently used in place of an exact count.
        /// </summary>
        public virtual string UnknownNumberOf => "Unknown number of";
        public virtual string MultipleLocations => "Multiple Locations";

        /// <summary>
        /// Script display names. Each key is a script prefix followed by "_name", and the
        /// descriptions below use the same prefixes with "_description".
        /// </summary>
        public virtual string StoreLvlSuggestItemFlag_name => "Set Store Level Suggested Item Flag";
        public virtual string TldLiteSumComp_name => "TLD/LiteSum Comparison";
        public virtual string ShiftValStatusCheck_name => "Shift Validation Status Check";
        public virtual string ShiftValStatusUpdate_name => "Shift Validation Status Update";
        public virtual string OrphanCashierShifts_name => "Orphan Cashier Shifts";
        public virtual string FinalizeWorkflows_name => "Finalize Workflows - Closed Business Days";

        /// <summary>
        /// Every description opens with the same notice that limits use to IT support.
        /// </summary>
        public virtual string StoreLvlSuggestItemFlag_description => "IT Support - only use with permission from NorreLia staff. Used to toggle the store-level 'Is Suggested Item' flag on/off. (tbEntityItem.IsSuggestedItem)";
        public virtual string TldLiteSumComp_description => "IT Support - only use with permission from NorreLia staff. For the selected store/day, compares the TLD sales against the LiteSum sales.";
        public virtual string ShiftValStatusCheck_description => "IT Support - only use with permission from NorreLia staff. Displays validation statuses for all shifts at selected store/day.";
        public virtual string ShiftValStatusUpdate_description => "IT Support - only use with permission from NorreLia staff. For the selected store/day, updates failing validation statuses to allow shifts to be revalidated.";
        public virtual string OrphanCashierShifts_description => "IT Support - only use with permission from NorreLia staff. Remove Orphan Cashier Shifts for the selected store/date.";

        /// <summary>
        /// Labels for script input parameters. The keys keep their lower-case "input_parm_" form.
        /// </summary>
        public virtual string input_parm_entityid => "Store";
        public virtual string input_parm_zoneid => "Zone";
        public virtual string input_parm_itemid => "Item";
        public virtual string input_parm_value => "Value";
    }
}
