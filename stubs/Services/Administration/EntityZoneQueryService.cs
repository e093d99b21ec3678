// Stand-in for the Administration service tier's zone membership over the store's "entityZones"
// table (zone set, zone, entity).
using System;
using System.Linq;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Stubs;

namespace Brinofen.Administration.Services
{
    public class StoredEntityZone
    {
        public string ZoneSetName { get; set; }
        public string ZoneName { get; set; }
        public long EntityId { get; set; }
    }

    public class EntityZoneQueryService : IEntityZoneQueryService
    {
        public bool IsEntityInZone(long entityId, string zoneName, string zoneSetName)
        {
            return Store.Table<StoredEntityZone>("entityZones").Any(x => x.EntityId == entityId
                && string.Equals(x.ZoneName, zoneName, StringComparison.OrdinalIgnoreCase)
                && string.Equals(x.ZoneSetName, zoneSetName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
