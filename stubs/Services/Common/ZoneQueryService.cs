// Stand-in for the Administration service tier's zone queries: zone types and zones (with the
// entities each zone holds) come from the shared store.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Stubs;

namespace Brinofen.Administration.Services
{
    public class StoredZone
    {
        public int ZoneId { get; set; }
        public string ZoneName { get; set; }
        public int ZoneTypeId { get; set; }
        public List<long> EntityIds { get; set; } = new List<long>();
    }

    public class ZoneQueryService : IZoneQueryService
    {
        public static List<StoredZone> Zones => Store.Table<StoredZone>("zones");

        private static List<ZoneTypeResponse> ZoneTypes => Store.Table<ZoneTypeResponse>("zoneTypes");

        public IEnumerable<ZoneResponse> GetAll()
        {
            return Zones.Select(ToResponse).ToList();
        }

        public ZoneResponse GetById(int zoneId)
        {
            return Zones.Where(x => x.ZoneId == zoneId).Select(ToResponse).FirstOrDefault();
        }

        public IEnumerable<ZoneResponse> GetByZoneType(string zoneTypeName)
        {
            return GetAll().Where(x => string.Equals(x.ZoneType?.ZoneTypeName, zoneTypeName, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        /// <summary>The zone types whose name holds the text (all of them for no text).</summary>
        public IEnumerable<ZoneTypeResponse> GetZoneTypesContains(string zoneTypeName)
        {
            return ZoneTypes.Where(x => string.IsNullOrEmpty(zoneTypeName)
                || x.ZoneTypeName.IndexOf(zoneTypeName, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
        }

        private static ZoneResponse ToResponse(StoredZone zone)
        {
            return new ZoneResponse
            {
                ZoneId = zone.ZoneId,
                ZoneName = zone.ZoneName,
                ZoneType = ZoneTypes.FirstOrDefault(x => x.Id == zone.ZoneTypeId)
            };
        }
    }
}
