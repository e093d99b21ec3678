/*
 * Supplies the default English texts for the order guide support screen, marked with the
 * OrderGuideSupport translation name. Each text is a virtual property returning a fixed string, so
 * single texts can be overridden.
 */
using Brinofen.Web.UI.Config.Translations;

namespace Brinofen.Web.UI.Areas.Administration.OrderGuideSupport.Api.Models
{
    [Translation("OrderGuideSupport")]
    public class L10N
    {
        public virtual string OrderGuideSupport => "Order Guide Support";

        public virtual string SearchForStores => "Search For Stores...";

        /// <summary>
        /// The property is named ItemCode, but its text reads "Vendor Item Code".
        /// </summary>
        public virtual string ItemCode => "Vendor Item Code";

        public virtual string IntroductionDate => "Introduction Date";

        public virtual string DiscontinueDate => "Discontinue Date";

        public virtual string Search => "Search";

        public virtual string Supplier => "Supplier";

        /// <summary>
        /// Column headings for the rule grid; most match members of OrderGuideSupportItemRule.
        /// </summary>
        public virtual string RuleLevelOrder => "Rule Level Order";
        public virtual string RuleLevel => "Rule Level";
        public virtual string Entity => "Entity";
        public virtual string VendorCode => "Vendor Code";
        public virtual string Name => "Name";
        public virtual string Rule => "Rule";

        public virtual string ActiveDate => "Active Date";
        public virtual string ExpirationDate => "Expiration Date";

        /// <summary>
        /// Search outcomes: no rules found, no item for the code at that supplier and store, or an
        /// item that is inactive for the store.
        /// </summary>
        public virtual string NoRulesHaveBeenFound => "No Rules Have Been Found";

        public virtual string NoItemWasFound => "No item with this Item Code exists for this Supplier and Store";
        public virtual string ItemNotActive => "Item is not active for this Store";

    }
}
