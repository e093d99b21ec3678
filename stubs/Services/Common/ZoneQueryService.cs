// Stand-in for the Administration service tier's zone queries over the stored zones.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Stubs;

namespace Brinofen.Administration.Services
{
    /// <summary>A stored zone with the entities placed in it (their descendants belong to it too).</summary>
    public class StoredZone : ZoneResponse
    {
        public List<long> EntityIds { get; set; } = new List<long>();
    }

    public class ZoneQueryService : IZoneQueryService
    {
        public IEnumerable<ZoneResponse> GetAll()
        {
            throw new NotImplementedException("issue 4");
        }

        public ZoneResponse GetById(long zoneId)
        {
            throw new NotImplementedException("issue 4 and 5");
        }

        public IEnumerable<ZoneResponse> GetByZoneType(string zoneTypeName)
        {
            return Store.Table<StoredZone>("zones").Where(x => x.ZoneType?.ZoneTypeName == zoneTypeName).ToList();
        }

        public IEnumerable<ZoneTypeResponse> GetZoneTypesContains(string zoneTypeName)
        {
            throw new NotImplementedException("issue 4 and 5");
        }
    }
}
