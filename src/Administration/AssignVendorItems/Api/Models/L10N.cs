/*
 * Supplies the English UI text for the vendor item assignment screens, covering item lists and
 * filters, rule editing, confirmation prompts, and save and delete notices. Every member is a
 * virtual expression-bodied property that returns a fixed literal. A derived class can therefore
 * override any single entry to return other text while leaving the rest unchanged. The strings
 * hold no format placeholders, so each one is used exactly as written.
 */
namespace Brinofen.Web.UI.Areas.Administration.AssignVendorItems.Api.Models
{
    using Brinofen.Web.UI.Config.Translations;

    /// <summary>
    /// The key is a plain string literal, so the compiler does not check it against the class name,
    /// the namespace or the area name.
    /// </summary>
    [Translation("AssignVendorItems")]
    public class L10N
    {
        public virtual string AssignVendorItems                    => "Assign Vendor Items";

        public virtual string ManageVendorItemAssignment           => "Manage Vendor Item Assignment";

        public virtual string SearchItems                          => "Search Items...";

        public virtual string Name                                 => "Name";

        public virtual string Distributor                          => "Distributor";

        public virtual string VendorItemCode                       => "Vendor Item Code";

        public virtual string CaseSize                             => "Case Size";

        public virtual string IntroductionDate                     => "Introduction Date";

        public virtual string DiscontinueDate                      => "Discontinue Date";

        public virtual string Active                               => "Active";

        public virtual string Inactive                             => "Inactive";

        public virtual string All                                  => "All";

        public virtual string ViewRules                            => "View Rules";

        /// <summary>
        /// The plus sign and space are part of the returned text, so a view that shows this label
        /// must not add its own prefix.
        /// </summary>
        public virtual string AddRule                              => "+ Add Rule";

        /// <summary>
        /// Code refers to this entry by its property name, so the wording can change freely here,
        /// while renaming the property breaks every reference to it.
        /// </summary>
        public virtual string NoVendorItemsFoundBelongToNationalZone => "No national items have been found.";

        public virtual string Back                                 => "Back";

        public virtual string NoRules                              => "There is no rules assigned.";

        public virtual string SelectRuleType                       => "Select Rule Type";

        /// <summary>
        /// Inside this class the simple name RuleType resolves to this property, not to the
        /// RuleType enum declared in the Enums namespace.
        /// </summary>
        public virtual string RuleType                             => "RuleType";

        public virtual string Rule                                 => "Rule";

        public virtual string Filter                               => "Filter";

        public virtual string StartDate                            => "Start Date";

        public virtual string EndDate                              => "End Date";

        public virtual string Action                               => "Action";

        public virtual string Edit                                 => "Edit";

        public virtual string Delete                               => "Delete";

        public virtual string Cancel                               => "Cancel";

        public virtual string ApplyRules                           => "Apply Rules";

        public virtual string Save                                 => "Save";

        /// <summary>
        /// The wording only reports that a request was sent, not that the rules have already taken
        /// effect.
        /// </summary>
        public virtual string RulesApplied                         => "A Request has been successfully sent to apply the rules.";

        public virtual string AddLocationRule                      => "Add Location Rule";

        public virtual string AddNewRecord                         => "Add New Record";

        public virtual string SelectRule                           => "Select Rule";

        public virtual string SelectZoneType                       => "Select Zone RuleType";

        public virtual string SelectZone                           => "Select Zone";

        public virtual string RulesLastUpdatedBy                   => "Rules Last Updated By";

        public virtual string Include                              => "Include";

        public virtual string Exclude                              => "Exclude";

        public virtual string DiscardEdits                         => "Discard Record Edits";

        public virtual string EditsHaveNotBeenSaved                => "Your edits have not been saved and will be lost if you leave this page.";

        public virtual string Continue                             => "Continue";

        /// <summary>
        /// The returned text names no zone, so the same caption reads correctly on any delete
        /// prompt.
        /// </summary>
        public virtual string ConfirmDeleteZoneRule                => "Confirm Delete";

        public virtual string ConfirmDeleteMessage                 => "This rule will be deleted. Are you sure you want to continue?";

        public virtual string DataRemoved                          => "The data has been removed";
        
        public virtual string DataSaved                            => "The data entered has been saved";

        public virtual string Zone                                 => "Zone";

        public virtual string Restaurant                           => "Restaurant";

        public virtual string NoZones                              => "No zones available";

        public virtual string AllZones                             => "All Zones";

        public virtual string ItemsRequiringAction                 => "Items Requiring Action";

        public virtual string UnassignedItems                      => "Unassigned Items";

        public virtual string ActiveItems                          => "Active Items";

        public virtual string DiscontinuedItems                    => "Discontinued Items";

        public virtual string AllItems                             => "All Items";

        public virtual string SearchZones                          => "Search Zones";

        public virtual string SearchStores                         => "Search Stores";

        /// <summary>
        /// The "(s)" suffix lets one string cover both one rule and many, so no plural choice based
        /// on a count is needed.
        /// </summary>
        public virtual string UnappliedRules                       => "Unapplied Rule(s)";

        public virtual string UnappliedRule                        => "Unapplied Rules"; //For Single

        public virtual string NotAllRulesApplied                   => "Not all rules have been applied, and will not be applied at this time if you leave this page.";

        public virtual string ActiveRules                          => "Active Rules";

        public virtual string InactiveRules                        => "Inactive Rules";

        public virtual string AllRules                             => "All Rules";

        public virtual string Deleted                              => "Deleted";

        public virtual string Expired                              => "Expired";

        public virtual string SearchRules                          => "Search Rules...";

        /// <summary>
        /// The property name ends in Date but the text does not, so any date shown beside this
        /// label must come from elsewhere.
        /// </summary>
        public virtual string LastUpdatedDate                      => "Last Updated";
    }
}
