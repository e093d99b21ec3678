// Stand-in for the Administration service tier's notification and entity time contracts.
using System;
using System.Collections.Generic;

namespace Brinofen.Administration.Services.Contracts.Enums
{
    public enum NotificationType
    {
        General = 0,
        AsnDiscrepancy = 1
    }
}

namespace Brinofen.Administration.Services.Contracts.QueryServices
{
    using Brinofen.Administration.Services.Contracts.Enums;
    using Brinofen.Administration.Services.Contracts.Responses;

    public interface INotificationAreaSettingQueryService
    {
        IEnumerable<NotificationAreaSettingResponse> GetNotificationAreaSettings();
    }

    public interface INotificationQueryService
    {
        IEnumerable<NotificationResponse> GetNotificationsByEntityIdAndType(long entityId, NotificationType type);
    }

    public interface IEntityTimeQueryService
    {
        /// <summary>The time now at the entity, by its stored time zone offset from UTC.</summary>
        DateTime GetCurrentStoreTime(long entityId);
    }
}

namespace Brinofen.Administration.Services.Contracts.CommandServices
{
    using Brinofen.Administration.Services.Contracts.Requests;

    public interface INotificationCommandService
    {
        long CreateNotification(NotificationRequest request);
        void DeleteNotification(long id);
    }
}

namespace Brinofen.Administration.Services.Contracts.Responses
{
    using Brinofen.Administration.Services.Contracts.Enums;

    public class NotificationAreaSettingResponse
    {
        public string NotificationAreaIdentifier { get; set; }
        public bool Active { get; set; }
        public int SortOrder { get; set; }
    }

    public class NotificationResponse
    {
        public long Id { get; set; }
        public long EntityId { get; set; }
        public NotificationType Type { get; set; }
        public string Parameters { get; set; }
    }
}

namespace Brinofen.Administration.Services.Contracts.Requests
{
    using Brinofen.Administration.Services.Contracts.Enums;

    public class NotificationRequest
    {
        public long EntityId { get; set; }
        public NotificationType Type { get; set; }
        public string Parameters { get; set; }
    }
}
