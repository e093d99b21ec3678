// Stand-in for the Administration service tier's entity queries over the stored entities.
using System.Collections.Generic;
using System.Linq;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Foundation.Services;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Stubs;

namespace Brinofen.Administration.Services
{
    public class EntityQueryService : IEntityQueryService
    {
        public EntityResponse GetById(long id)
        {
            return GetAll().FirstOrDefault(x => x.Id == id) ?? throw new MissingResourceException("Entity not found.");
        }

        public IEnumerable<EntityResponse> GetAll()
        {
            return Store.Table<StoredEntity>("entities").Select(x => new EntityResponse
            {
                Id = x.Id,
                Name = x.Name,
                Number = x.Number,
                ParentId = x.ParentId,
                EntityTypeId = x.EntityTypeId,
                CanZeroSuggestedQty = x.CanZeroSuggestedQty,
                CanEditBuildTo = x.CanEditBuildTo
            }).ToList();
        }

        public long GetAutoNotificationLanguagePreference(long entityId)
        {
            return Store.Table<StoredEntity>("entities").FirstOrDefault(x => x.Id == entityId)?.AutoNotificationLanguageId ?? throw new MissingResourceException("Entity not found.");
        }
    }
}
