// Stand-in for the Administration service tier's zone query contract.
using System.Collections.Generic;
using Brinofen.Administration.Services.Contracts.Responses;

namespace Brinofen.Administration.Services.Contracts.QueryServices
{
    public interface IZoneQueryService
    {
        IEnumerable<ZoneResponse> GetAll();
        ZoneResponse GetById(long zoneId);
        IEnumerable<ZoneResponse> GetByZoneType(string zoneTypeName);
        IEnumerable<ZoneTypeResponse> GetZoneTypesContains(string zoneTypeName);
    }
}
