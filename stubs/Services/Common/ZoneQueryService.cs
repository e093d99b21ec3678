// Stand-in for the Administration service tier's zone queries over the stored zones (with the
// stores each zone holds).
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Stubs;

namespace Brinofen.Administration.Services
{
    public class StoredZone : ZoneResponse
    {
        public List<long> EntityIds { get; set; } = new List<long>();
    }

    public class ZoneQueryService : IZoneQueryService
    {
        public static List<StoredZone> Zones => Store.Table<StoredZone>("zones");

        public IEnumerable<ZoneTypeResponse> GetZoneTypesContains(string zoneTypeName)
        {
            return Zones.Select(x => x.ZoneType)
                .Where(x => x.ZoneTypeName.IndexOf(zoneTypeName ?? string.Empty, StringComparison.OrdinalIgnoreCase) >= 0)
                .GroupBy(x => x.Id).Select(x => x.First()).ToList();
        }

        public IEnumerable<ZoneResponse> GetByZoneType(string zoneTypeName)
        {
            return Zones.Where(x => string.Equals(x.ZoneType.ZoneTypeName, zoneTypeName, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        public ZoneResponse GetById(int zoneId)
        {
            return Zones.FirstOrDefault(x => x.ZoneId == zoneId);
        }

        public IEnumerable<ZoneResponse> GetAll()
        {
            throw new NotImplementedException("issue 4");
        }
    }
}
