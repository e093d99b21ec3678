// Stand-in for the Inventory service tier's bulk prep (production) queries over the stored bulk
// prep items of each entity (table bulkPrepItems), and the contracts the web application maps.
namespace Brinofen.Inventory.Services.Contracts.QueryServices
{
    using System.Collections.Generic;
    using Brinofen.Inventory.Services.Contracts.Responses;

    public interface IBulkPrepQueryService
    {
        /// <summary>The production centres that bulk prep items are made at, by name.</summary>
        IEnumerable<string> GetProductionCenters();

        IEnumerable<BulkPrepItemResponse> GetBulkPrepItems(long entityId);
    }
}

namespace Brinofen.Inventory.Services.Contracts.Responses
{
    public class BulkPrepItemResponse
    {
        public int Id { get; set; }
        public string Name { get; set; }

        /// <summary>The production centre.</summary>
        public string RouteName { get; set; }
    }

    public class BulkPrepItemMaintenanceResponse
    {
        public decimal Refills { get; set; }
        public decimal YieldVariance { get; set; }
        public decimal Waste { get; set; }
        public decimal Total { get; set; }
    }
}

namespace Brinofen.Inventory.Services.Contracts.Requests
{
    public class BulkPrepItemMaintenanceRequest
    {
        public decimal Refills { get; set; }
        public decimal YieldVariance { get; set; }
        public decimal Waste { get; set; }
        public decimal Total { get; set; }
    }
}

namespace Brinofen.Inventory.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using Brinofen.Inventory.Services.Contracts.QueryServices;
    using Brinofen.Inventory.Services.Contracts.Responses;
    using Brinofen.Stubs;

    public class StoredBulkPrepItem : BulkPrepItemResponse
    {
        public long EntityId { get; set; }
    }

    public class BulkPrepQueryService : IBulkPrepQueryService
    {
        private static List<StoredBulkPrepItem> Items => Store.Table<StoredBulkPrepItem>("bulkPrepItems");

        public IEnumerable<string> GetProductionCenters()
        {
            return Items.Select(x => x.RouteName).Distinct().OrderBy(x => x).ToList();
        }

        public IEnumerable<BulkPrepItemResponse> GetBulkPrepItems(long entityId)
        {
            return Items.Where(x => x.EntityId == entityId).ToList();
        }
    }
}
