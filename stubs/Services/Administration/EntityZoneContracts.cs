// Stand-in for the Administration service tier's contract: entities' membership of zones.
namespace Brinofen.Administration.Services.Contracts.QueryServices
{
    public interface IEntityZoneQueryService
    {
        bool IsEntityInZone(long entityId, string zoneName, string zoneSetName);
    }
}
