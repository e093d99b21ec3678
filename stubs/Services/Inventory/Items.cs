// Stand-in for the Inventory service tier's item master: the stored items (table items), each
// with its units, cost and the entities that carry it.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Stubs;

namespace Brinofen.Inventory.Services
{
    public class StoredItem
    {
        public long Id { get; set; }
        public string ItemCode { get; set; }
        public string Description { get; set; }

        /// <summary>"Inventory" for a stock item, "Sales" for a menu item (a recipe).</summary>
        public string Kind { get; set; }

        public bool IsRaw { get; set; }
        public string UnitUom { get; set; }
        public string InnerUom { get; set; }
        public string OuterUom { get; set; }
        public string AlternateUom { get; set; }
        public decimal InnerConversion { get; set; }
        public decimal OuterConversion { get; set; }
        public decimal AlternateConversion { get; set; }
        public decimal UnitCost { get; set; }
        public bool CanSample { get; set; }

        /// <summary>Set for an item that may be donated: the unit it is donated in and the units in one.</summary>
        public string DonationUom { get; set; }
        public decimal DonationToWasteConversion { get; set; }

        public DateTime? DiscontinueDate { get; set; }
        public List<long> EntityIds { get; set; } = new List<long>();

        public bool IsSalesItem => Kind == "Sales";

        public static List<StoredItem> All => Store.Table<StoredItem>("items");

        /// <summary>The entity's items whose description or code holds the text (all for no text), by description.</summary>
        public static List<StoredItem> Matching(long entityId, string text)
        {
            lock (Store.Sync)
            {
                return All.Where(x => x.EntityIds.Contains(entityId) && (string.IsNullOrWhiteSpace(text)
                        || x.Description.IndexOf(text.Trim(), StringComparison.OrdinalIgnoreCase) >= 0
                        || x.ItemCode.IndexOf(text.Trim(), StringComparison.OrdinalIgnoreCase) >= 0))
                    .OrderBy(x => x.Description).ToList();
            }
        }
    }
}
