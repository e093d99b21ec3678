// Stand-in for the Inventory service tier's item tables: vendors, items, vendor items, store items,
// store vendor items, allocations and recipe components, kept in the shared store.
using System.Collections.Generic;
using System.Linq;
using Brinofen.Foundation.Services;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Stubs;

namespace Brinofen.Inventory.Services
{
    public class StoredVendor : VendorResponse
    {
        public bool IsNational { get; set; }
    }

    public class RecipeComponent
    {
        public long ItemId { get; set; }
        public long ComponentItemId { get; set; }
        public decimal Quantity { get; set; }
    }

    public static class ItemData
    {
        public static List<StoredVendor> Vendors => Store.Table<StoredVendor>("vendors");
        public static IEnumerable<InventoryItemResponse> Items =>
            StoredItem.All.Select(x => new InventoryItemResponse { ItemId = x.Id, Description = x.Description, ItemCode = x.ItemCode });
        public static List<VendorItemResponse> VendorItems => Store.Table<VendorItemResponse>("vendorItems");
        public static List<EntityItemMaintenanceResponse> EntityItems => Store.Table<EntityItemMaintenanceResponse>("entityItems");
        public static List<VendorEntityItemResponse> VendorEntityItems => Store.Table<VendorEntityItemResponse>("vendorEntityItems");
        public static List<AllocationAdminResponse> Allocations => Store.Table<AllocationAdminResponse>("allocations");
        public static List<RecipeComponent> RecipeComponents => Store.Table<RecipeComponent>("recipeComponents");

        /// <summary>The entity and every entity below it in the entity tree.</summary>
        public static HashSet<long> EntitiesAtOrBelow(long entityId)
        {
            var entities = Store.Table<StoredEntity>("entities");
            var found = new HashSet<long> { entityId };
            for (var added = true; added;)
            {
                added = false;
                foreach (var entity in entities.Where(x => x.ParentId.HasValue && found.Contains(x.ParentId.Value) && !found.Contains(x.Id)))
                {
                    added |= found.Add(entity.Id);
                }
            }

            return found;
        }

        /// <summary>A store's vendor item with the vendor's and the vendor item's names and dates.</summary>
        public static VendorEntityItemResponse Describe(VendorEntityItemResponse row)
        {
            var copy = Store.Copy(row);
            var vendorItem = VendorItems.FirstOrDefault(x => x.VendorId == row.VendorID && x.VendorCode == row.VendorCode);
            copy.VendorName = Vendors.FirstOrDefault(x => x.Id == row.VendorID)?.Name;
            copy.VendorDescription = vendorItem?.VendorDescription;
            copy.IntroductionDate = vendorItem?.IntroductionDate;
            copy.DiscontinueDate = vendorItem?.DiscontinueDate;
            return copy;
        }
    }
}
