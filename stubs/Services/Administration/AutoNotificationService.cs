// Stand-in for the Administration service tier's auto notifications: the notifications come from
// the shared store ("autoNotifications"); an entity's overrides of their Active flag are kept there
// too ("autoNotificationOverrides").
using System.Collections.Generic;
using System.Linq;
using Brinofen.Administration.Services.Contracts.CommandServices;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Administration.Services.Contracts.Requests;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Stubs;

namespace Brinofen.Administration.Services
{
    public class StoredAutoNotification
    {
        public long Id { get; set; }
        public string Notice { get; set; }
        public string NotifyWho { get; set; }
        public string Contact { get; set; }
        public bool Active { get; set; }
    }

    public class AutoNotificationService : IAutoNotificationQueryService, IAutoNotificationCommandService
    {
        private static List<AutoNotificationEntityOverrideRequest> Overrides => Store.Table<AutoNotificationEntityOverrideRequest>("autoNotificationOverrides");

        /// <summary>Every notification, Active as the entity overrides it, else as stored.</summary>
        public IEnumerable<AutoNotificationResponse> GetAutoNotifications(long entityId)
        {
            lock (Store.Sync)
            {
                return Store.Table<StoredAutoNotification>("autoNotifications").Select(x => new AutoNotificationResponse
                {
                    Id = x.Id,
                    EntityId = entityId,
                    Notice = x.Notice,
                    NotifyWho = x.NotifyWho,
                    Contact = x.Contact,
                    Active = Overrides.FirstOrDefault(o => o.AutoNotificationId == x.Id && o.EntityId == entityId)?.Active ?? x.Active
                }).ToList();
            }
        }

        /// <summary>False where no such notification is stored.</summary>
        public bool SaveAutoNotificationEntityOverride(AutoNotificationEntityOverrideRequest request)
        {
            lock (Store.Sync)
            {
                if (Store.Table<StoredAutoNotification>("autoNotifications").All(x => x.Id != request.AutoNotificationId))
                {
                    return false;
                }

                Overrides.RemoveAll(x => x.AutoNotificationId == request.AutoNotificationId && x.EntityId == request.EntityId);
                Overrides.Add(new AutoNotificationEntityOverrideRequest { AutoNotificationId = request.AutoNotificationId, EntityId = request.EntityId, Active = request.Active });
                return true;
            }
        }
    }
}
