// Stand-in for the Foundation service tier's user authentication: users, their entities, granted
// tasks and configuration come from the shared store.
using System.Collections.Generic;
using System.Linq;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Foundation.Services.Contracts.Responses;
using Brinofen.Stubs;

namespace Brinofen.Foundation.Services
{
    public class StoredUser
    {
        public long Id { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Culture { get; set; }
        public long EntityId { get; set; }
        public List<string> Tasks { get; set; } = new List<string>();
    }

    public class StoredEntity
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
        public long? ParentId { get; set; }
        public long EntityTypeId { get; set; }
        public double? TimeZoneOffset { get; set; }
        public bool CanZeroSuggestedQty { get; set; }
        public byte CanEditBuildTo { get; set; }
        public long AutoNotificationLanguageId { get; set; }
    }

    public class StoredConfiguration
    {
        public string Name { get; set; }
        public long EntityId { get; set; }
        public string Value { get; set; }
    }

    public class UserAuthenticationQueryService : IUserAuthenticationQueryService
    {
        public UserValidationResponse ValidateUser(string userName, string password)
        {
            var user = Store.Table<StoredUser>("users").FirstOrDefault(
                x => string.Equals(x.UserName, userName, System.StringComparison.OrdinalIgnoreCase) && x.Password == password);
            return new UserValidationResponse { IsValid = user != null, Id = user?.Id ?? 0 };
        }

        public UserAuthenticationResponse GetByUserId(long userId)
        {
            var user = Store.Table<StoredUser>("users").FirstOrDefault(x => x.Id == userId);
            if (user == null)
            {
                return null;
            }

            var entity = Store.Table<StoredEntity>("entities").FirstOrDefault(x => x.Id == user.EntityId);
            return new UserAuthenticationResponse
            {
                Id = user.Id,
                UserName = user.UserName,
                FirstName = user.FirstName,
                LastName = user.LastName,
                Culture = user.Culture,
                EntityId = user.EntityId,
                EntityName = entity?.Name,
                EntityTimeZoneOffset = entity?.TimeZoneOffset,
                AllowedTasks = user.Tasks.ToList(),
                Configurations = Configurations(user.EntityId)
            };
        }

        public bool CanAccessEntity(long userId, long entityId)
        {
            var user = Store.Table<StoredUser>("users").FirstOrDefault(x => x.Id == userId);
            var entities = Store.Table<StoredEntity>("entities");
            var entity = entities.FirstOrDefault(x => x.Id == entityId);
            while (user != null && entity != null)
            {
                if (entity.Id == user.EntityId)
                {
                    return true;
                }

                entity = entities.FirstOrDefault(x => x.Id == entity.ParentId);
            }

            return false;
        }

        /// <summary>The stored values of the entity, over the defaults stored for entity 0.</summary>
        public static Dictionary<string, string> Configurations(long entityId)
        {
            return Store.Table<StoredConfiguration>("configurations")
                .Where(x => x.EntityId == 0 || x.EntityId == entityId)
                .OrderBy(x => x.EntityId == 0 ? 0 : 1)
                .GroupBy(x => x.Name)
                .ToDictionary(x => x.Key, x => x.Last().Value);
        }
    }
}
