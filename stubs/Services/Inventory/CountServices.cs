// Stand-in for the Inventory service tier's stock counts, travel paths and custom count types, over
// the stored counts (table stockCounts), travel path locations (entityLocations) and custom count
// types (customCountTypes).
using System.Collections.Generic;
using System.Linq;
using Brinofen.Inventory.Services.Contracts.CommandServices;
using Brinofen.Inventory.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.Requests;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Stubs;

namespace Brinofen.Inventory.Services
{
    public class StoredStockCount : InventoryCountHeaderResponse
    {
        /// <summary>0 while the count is open, 1 once applied.</summary>
        public int Status { get; set; }

        public static List<StoredStockCount> All => Store.Table<StoredStockCount>("stockCounts");
    }

    public class StoredLocation : EntityLocationResponse
    {
        public long EntityId { get; set; }
    }

    public class StockCountLocationQueryService : IStockCountLocationQueryService
    {
        public InventoryCountResponse GetCount(long countId)
        {
            lock (Store.Sync)
            {
                var count = Store.Table<StoredStockCount>("stockCounts").FirstOrDefault(x => x.Id == countId);
                return count == null ? null : new InventoryCountResponse
                {
                    Header = count,
                    Locations = Store.Table<StoredLocation>("entityLocations").Where(x => x.EntityId == count.EntityId).ToList()
                };
            }
        }

        public ActiveCountStatusResponse GetCountStatus(long entityId)
        {
            lock (Store.Sync)
            {
                var open = Store.Table<StoredStockCount>("stockCounts").Where(x => x.EntityId == entityId && x.Status == 0)
                    .OrderByDescending(x => x.ApplyDate).FirstOrDefault();
                return new ActiveCountStatusResponse
                {
                    IsCountActive = open != null,
                    StockCountId = open?.Id,
                    CountType = (int?)open?.StockCountTypeId,
                    ApplyDate = open?.ApplyDate
                };
            }
        }

        public IEnumerable<CustomCountTypeResponse> GetCustomCountTypes(long entityId)
        {
            lock (Store.Sync)
            {
                return Store.Table<CustomCountTypeResponse>("customCountTypes").Where(x => x.EntityId == entityId)
                    .OrderBy(x => x.CountTypeEnum).ToList();
            }
        }
    }

    public class StockCountLocationCommandService : IStockCountLocationCommandService
    {
        public void InsertOrUpdateCustomCountType(IEnumerable<CustomCountTypeRequest> requests)
        {
            lock (Store.Sync)
            {
                var types = Store.Table<CustomCountTypeResponse>("customCountTypes");
                foreach (var request in requests.Where(x => x != null))
                {
                    var type = types.FirstOrDefault(x => x.EntityId == request.EntityId && x.CountTypeEnum == request.CountTypeEnum);
                    if (type == null)
                    {
                        type = new CustomCountTypeResponse { Id = (int)Store.NextId(types, x => x.Id), EntityId = request.EntityId, CountTypeEnum = request.CountTypeEnum };
                        types.Add(type);
                    }

                    type.CustomName = request.CustomName;
                    type.IsActive = request.IsActive;
                }
            }
        }
    }

    public class InventoryCountCommandService : IInventoryCountCommandService
    {
        public void UpdateInventoryCountFrequency(UpdateInventoryCountFrequencyRequest request)
        {
            lock (Store.Sync)
            {
                var item = Store.Table<StoredLocation>("entityLocations")
                    .Where(x => x.Id == request.LocationId && x.EntityId == request.EntityId)
                    .SelectMany(x => x.LocationItems).FirstOrDefault(x => x.ItemId == request.ItemId)
                    ?? throw new MissingResourceException("Item not found at this location.");
                item.Frequency = request.Frequency;
            }
        }
    }
}
