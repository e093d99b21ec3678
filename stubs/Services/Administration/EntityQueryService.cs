// Stand-in for the Administration service tier's entity queries over the stored entities.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Foundation.Services;
using Brinofen.Inventory.Services;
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

        /// <summary>The stores at or below the entities the stored export task of the name is set up for.</summary>
        public IEnumerable<long> GetEntityIdsByTaskName(string taskName)
        {
            var task = Store.Table<StoredExportTask>("dataExports").FirstOrDefault(x => string.Equals(x.Name, taskName, StringComparison.OrdinalIgnoreCase));
            var ids = new HashSet<long>((task?.EntityIds ?? new List<long>()).SelectMany(ItemData.EntitiesAtOrBelow));
            return GetAll().Where(x => ids.Contains(x.Id) && x.EntityTypeId == 4).Select(x => x.Id).ToList();
        }
    }
}
