/*
 * Builds the delivery-checks notification area for the signed-in user: orders received at the
 * store in the user's mobile settings within the last 14 store-local days that have no delivery
 * checks. GetNotificationAreas reads the user and passes it to a lazy iterator, so the permission
 * check and both queries run only when the caller enumerates the result. At most one area is
 * yielded, listing up to three orders plus an optional link to the full filtered history.
 */
namespace Brinofen.Web.UI.Areas.Inventory.Order.Api.Services
{
    using Brinofen.Administration.Services.Contracts.QueryServices;
    using Brinofen.Inventory.Services.Contracts.QueryServices;
    using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
    using Brinofen.Web.UI.Areas.Core.Api.Models;
    using Brinofen.Web.UI.Areas.Core.Api.Models.Notifications;
    using Brinofen.Web.UI.Config.Translations;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class DeliveryChecksNotificationAreaService : INotificationAreaService
    {
        /// <summary>
        /// Look-back window in days. It is subtracted from the store's current date, with the time
        /// of day dropped, to form the cutoff passed to the order query.
        /// </summary>
        private const int DaysToCheck = 14;
        /// <summary>
        /// Orders shown one by one; any beyond this count are covered by a single link to the
        /// filtered history.
        /// </summary>
        private const int MaxIndividualNotifications = 3;

        private readonly IOrderQueryService _orderQueryService;
        private readonly IAuthenticationService _authenticationService;
        private readonly IEntityTimeQueryService _entityTimeQueryService;
        private readonly ITranslationService _translationService;

        public DeliveryChecksNotificationAreaService(IAuthenticationService authenticationService,
                                                        IOrderQueryService orderQueryService,
                                                        IEntityTimeQueryService entityTimeQueryService,
                                                        ITranslationService translationService)
        {
            _authenticationService = authenticationService;
            _orderQueryService = orderQueryService;
            _entityTimeQueryService = entityTimeQueryService;
            _translationService = translationService;
        }

        public string Identifier() => "order_delivery_checks";

        public IEnumerable<NotificationArea> GetNotificationAreas()
        {
            var user = _authenticationService.User;
            return GetOutstandingOrders(user);
        }

        private IEnumerable<NotificationArea> GetOutstandingOrders(BusinessUser user)
        {
            var l10n = _translationService.Translate<L10N>(user.Culture);
            var requiredTasks = new[] { Task.Inventory_Ordering_History_CanView };
            // Intersect removes duplicates, so the count equals the required length only when the
            // user holds every required task; otherwise the sequence ends empty.
            if (requiredTasks.Intersect(user.Permission.AllowedTasks).Count() != requiredTasks.Length)
                yield break;

            var entityId = user.MobileSettings.EntityId;
            var storeTime = _entityTimeQueryService.GetCurrentStoreTime(entityId);
            var orders = _orderQueryService.GetReceivedOrdersWithNoDeliveryChecks(entityId, storeTime.Date.AddDays(-DaysToCheck)).ToList();

            // With no matching orders nothing is yielded, so the caller gets an empty sequence
            // rather than an area with no notifications.
            if (orders.Any())
            {
                // Earliest delivery dates come first. With five matching orders, the three oldest
                // get their own links and a fourth entry, the more link, is added below.
                var notifications = orders.OrderBy(x => x.DeliveryDate).Take(MaxIndividualNotifications)
                                            .Select(order => new Notification
                                            {
                                                Title = string.Format(l10n.OverdueOrderLayout, order.DisplayId, order.VendorName),
                                                Url = $"#/Inventory/Order/History/Received/{order.DisplayId}"
                                            })
                                            .ToList();

                if (orders.Count() > MaxIndividualNotifications)
                    notifications.Add(new Notification
                    {
                        Title = l10n.ClickForMore,
                        Url = "#/Inventory/Order/History?HistoryFilter=NoDeliveryChecks"
                    });

                yield return new NotificationArea
                {
                    Name = l10n.OrderDeliveryChecksRequired,
                    Notifications = notifications.ToArray()
                };
            }
        }
    }
}
