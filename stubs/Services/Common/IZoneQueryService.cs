// Stand-in for the Administration service tier's contract: zone and zone type queries.
using System.Collections.Generic;
using Brinofen.Administration.Services.Contracts.Responses;

namespace Brinofen.Administration.Services.Contracts.QueryServices
{
    public interface IZoneQueryService
    {
        /// <summary>The zone types whose name contains the text.</summary>
        IEnumerable<ZoneTypeResponse> GetZoneTypesContains(string zoneTypeName);

        IEnumerable<ZoneResponse> GetByZoneType(string zoneTypeName);

        /// <summary>The zone, or null.</summary>
        ZoneResponse GetById(int zoneId);

        IEnumerable<ZoneResponse> GetAll();
    }
}
