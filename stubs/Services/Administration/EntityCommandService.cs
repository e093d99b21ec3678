// Stand-in for the Administration service tier's entity commands: they change the stored entity.
using System.Linq;
using Brinofen.Administration.Services.Contracts.CommandServices;
using Brinofen.Foundation.Services;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Stubs;

namespace Brinofen.Administration.Services
{
    public class EntityCommandService : IEntityCommandService
    {
        public void UpdateAutoNotificationLanguagePreference(long entityId, long languageId)
        {
            lock (Store.Sync)
            {
                Entity(entityId).AutoNotificationLanguageId = languageId;
            }
        }

        public void UpdateOrderSettings(long entityId, bool canZeroSuggestedQty, byte canEditBuildTo)
        {
            lock (Store.Sync)
            {
                var entity = Entity(entityId);
                entity.CanZeroSuggestedQty = canZeroSuggestedQty;
                entity.CanEditBuildTo = canEditBuildTo;
            }
        }

        private static StoredEntity Entity(long id)
        {
            return Store.Table<StoredEntity>("entities").FirstOrDefault(x => x.Id == id) ?? throw new MissingResourceException("Entity not found.");
        }
    }
}
