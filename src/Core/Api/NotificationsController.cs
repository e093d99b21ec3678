/*
 * Serves notification areas to the web client and creates or deletes single notifications. Get
 * pairs each registered area service with its active setting by identifier, orders the pairs by
 * the setting's sort order and flattens each service's areas into one list. Post hands the request
 * to the command service and then signals the hub for the request's entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using Brinofen.Administration.Services.Contracts.CommandServices;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Administration.Services.Contracts.Requests;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Web.UI.Config.WebApi;
using Brinofen.Foundation.Services.Contracts.QueryServices;

namespace Brinofen.Web.UI.Areas.Core.Api
{
    public class NotificationsController : RESTController
    {
        /// <summary>
        /// Each service reports its areas under one identifier, and they are returned only while an
        /// active setting carries that identifier.
        /// </summary>
        private readonly IEnumerable<INotificationAreaService> _notificationAreaServices;
        private readonly INotificationAreaSettingQueryService _notificationAreaSettingQueryService;
        private readonly INotificationCommandService _notificationCommandService;

        public NotificationsController(
            IEnumerable<INotificationAreaService> notificationAreaServices,
            INotificationAreaSettingQueryService notificationAreaSettingQueryService,
            INotificationCommandService notificationCommandService,
            IUserAuthenticationQueryService userAuthenticationService)
            : base(userAuthenticationService)
        {
            _notificationAreaServices = notificationAreaServices;
            _notificationAreaSettingQueryService = notificationAreaSettingQueryService;
            _notificationCommandService = notificationCommandService;
        }

        [Route("Api/entity/{entityId}/Notifications")]
        public IEnumerable<NotificationArea> Get()
        {
            // Inactive settings are dropped before the join, so their services add nothing to the
            // result.
            var notificationAreaSettings = _notificationAreaSettingQueryService.GetNotificationAreaSettings().Where(x => x.Active);

            // Inner join: a service with no matching active setting is left out, and one matching
            // two settings appears twice. OrderBy is stable, so equal sort orders keep the
            // services' order, and GetNotificationAreas runs only when the foreach enumerates.
            var sortedNotificationAreas = _notificationAreaServices.Join(notificationAreaSettings, 
                notificationAreaService => notificationAreaService.Identifier(), 
                notificationAreaSetting => notificationAreaSetting.NotificationAreaIdentifier, 
                (notificationAreaService, notificationAreaSetting) => new
                {
                    notifications = notificationAreaService.GetNotificationAreas(), 
                    notificationAreaSetting.SortOrder
                }).OrderBy(x => x.SortOrder);

            var result = new List<NotificationArea>();

            foreach (var sortedNotificationArea in sortedNotificationAreas)
            {
                // Every area from one service takes that setting's sort order, so a setting with
                // order 3 and a service returning two areas gives two entries with 3.
                result.AddRange(sortedNotificationArea.notifications.Select(x => new NotificationArea {
                    Name = x.Name,
                    Notifications = x.Notifications,
                    SortOrder = sortedNotificationArea.SortOrder
                }));
            }

            return result;
        }

        [Route("Api/entity/{entityId}/Notification")]
        public void Post([FromBody] NotificationRequest notificationRequest)
        {

           _notificationCommandService.CreateNotification(notificationRequest);
           // The hub is signalled only after the create call returns, so refreshed clients can
           // load the new notification.
           ApplicationHub.RefreshNotifications(notificationRequest.EntityId);
        }

        [Route("Api/entity/{entityId}/Notification/{id}")]
        public void DeleteNotification([FromUri]Int64 id)
        {
            _notificationCommandService.DeleteNotification(id);
        }
    }
}
