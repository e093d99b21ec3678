// Stand-in for the Administration service tier's notifications: the area settings and the
// notifications of each entity are kept in the shared store.
using System.Collections.Generic;
using System.Linq;
using Brinofen.Administration.Services.Contracts.CommandServices;
using Brinofen.Administration.Services.Contracts.Enums;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Administration.Services.Contracts.Requests;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Stubs;

namespace Brinofen.Administration.Services
{
    public class NotificationService : INotificationAreaSettingQueryService, INotificationQueryService, INotificationCommandService
    {
        private static List<NotificationResponse> Notifications => Store.Table<NotificationResponse>("notifications");

        public IEnumerable<NotificationAreaSettingResponse> GetNotificationAreaSettings()
        {
            return Store.Table<NotificationAreaSettingResponse>("notificationAreaSettings").ToList();
        }

        public IEnumerable<NotificationResponse> GetNotificationsByEntityIdAndType(long entityId, NotificationType type)
        {
            lock (Store.Sync)
            {
                return Notifications.Where(x => x.EntityId == entityId && x.Type == type).ToList();
            }
        }

        public long CreateNotification(NotificationRequest request)
        {
            lock (Store.Sync)
            {
                var id = Store.NextId(Notifications, x => x.Id);
                Notifications.Add(new NotificationResponse { Id = id, EntityId = request.EntityId, Type = request.Type, Parameters = request.Parameters });
                return id;
            }
        }

        public void DeleteNotification(long id)
        {
            lock (Store.Sync)
            {
                if (Notifications.RemoveAll(x => x.Id == id) == 0)
                {
                    throw new MissingResourceException("Notification not found.");
                }
            }
        }
    }
}
