// Stand-in for the Administration service tier's entity time: UTC now shifted by the stored
// entity's time zone offset.
using System;
using System.Linq;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Foundation.Services;
using Brinofen.Stubs;

namespace Brinofen.Administration.Services
{
    public class EntityTimeQueryService : IEntityTimeQueryService
    {
        public DateTime GetCurrentStoreTime(long entityId)
        {
            var entity = Store.Table<StoredEntity>("entities").FirstOrDefault(x => x.Id == entityId);
            return DateTime.SpecifyKind(DateTime.UtcNow.AddHours(entity?.TimeZoneOffset ?? 0), DateTimeKind.Unspecified);
        }
    }
}
