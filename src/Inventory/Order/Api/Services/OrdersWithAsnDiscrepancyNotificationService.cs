/*
 * Builds the ASN-discrepancy notification area from stored notifications of type AsnDiscrepancy
 * for the user's store, and prunes those whose orders are cancelled. The work runs lazily when the
 * result is enumerated. After a permission and configuration check, each notification's JSON
 * Parameters yield an order id and the delivery is fetched. Cancelled orders have their
 * notification deleted, and the rest are kept with a map back to their notification id. Kept
 * orders become dismissible notifications, oldest delivery first, whose link depends on order
 * status.
 */
namespace Brinofen.Web.UI.Areas.Inventory.Order.Api.Services
{
    using System;
    using System.Linq;
    using System.Collections.Generic;

    using Newtonsoft.Json;

    using Brinofen.Web.UI.Areas.Core.Api.Models;
    using Brinofen.Web.UI.Areas.Core.Api.Models.Notifications;
    using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
    using Brinofen.Web.UI.Config.Translations;
    
    using Brinofen.Inventory.Services.Contracts.Responses;
    using Brinofen.Inventory.Services.Contracts.QueryServices;

    using Brinofen.Administration.Services.Contracts.QueryServices;
    using Brinofen.Administration.Services.Contracts.CommandServices;
    using Brinofen.Administration.Services.Contracts.Responses;
    using Brinofen.Administration.Services.Contracts.Enums;

    using OrderStatus = Brinofen.Web.UI.Areas.Inventory.Order.Api.Models.OrderStatus;

    public class OrdersWithAsnDiscrepancyNotificationService : INotificationAreaService
    {
        private readonly IOrderQueryService _orderQueryService;
        private readonly IAuthenticationService _authenticationService;
        private readonly IEntityTimeQueryService _entityTimeQueryService;
        private readonly ITranslationService _translationService;
        private readonly INotificationQueryService _notificationQueryService;
        private readonly INotificationCommandService _notificationCommandService;
        public string Identifier() => "orders_with_asn_discrepancy";
        public OrdersWithAsnDiscrepancyNotificationService(IAuthenticationService authenticationService,
                                                        IOrderQueryService orderQueryService,
                                                        IEntityTimeQueryService entityTimeQueryService,
                                                        ITranslationService translationService,
                                                        INotificationQueryService notificationQueryService,
                                                        INotificationCommandService notificationCommandService)
        {
            _authenticationService = authenticationService;
            _orderQueryService = orderQueryService;
            _entityTimeQueryService = entityTimeQueryService;
            _translationService = translationService;
            _notificationQueryService = notificationQueryService;
            _notificationCommandService = notificationCommandService;
        }

        /// <summary>
        /// Returns the boolean ASN-discrepancy notification setting from the signed-in user's
        /// mobile settings configuration.
        /// </summary>
        private bool CanCheckForPendingOrders(long entityId)
        {
            return _authenticationService.User.MobileSettings
                .GetConfiguration<bool>(ConfigurationType.Ordering_ShowASNDiscrepancyNotification);
        }

        public IEnumerable<NotificationArea> GetNotificationAreas()
        {
            var user = _authenticationService.User;
            return GetNotificationsForOrdersWithAsnDiscrepancy(user);
        }

        private IEnumerable<NotificationArea> GetNotificationsForOrdersWithAsnDiscrepancy(BusinessUser user)
        {
            var l10n = _translationService.Translate<L10N>(user.Culture);

            // Both the receive-view permission and the configuration flag are required. If either
            // fails, nothing is yielded and no notification is read or deleted.
            if (!user.Permission.HasPermission(Task.Inventory_Ordering_Receive_CanView)
                || !CanCheckForPendingOrders(user.MobileSettings.EntityId))
            {
                yield break;
            }

            long entityId = user.MobileSettings.EntityId;

            var notifications = _notificationQueryService.GetNotificationsByEntityIdAndType(
                entityId, NotificationType.AsnDiscrepancy);

            //remove those notifications for cancelled orders
            var orders = new List<DeliveryResponse>();
            // Maps each kept order id to the notification that referenced it, so the dismissible
            // notification built below carries the stored notification id. Dictionary.Add throws
            // if two notifications reference the same order id.
            var orderNotificationDict = new Dictionary<long, long>();
            foreach (var notification in notifications)
            {
                var orderId = GetOrderIdFromJsonParameters(notification);

                // Zero means the parameters gave no parsable order id, and such notifications are
                // left untouched.
                if (orderId != 0)
                {
                    var order = _orderQueryService.GetDeliveryById(orderId);
                    // Enum members are compared through GetHashCode, which for an int-based enum
                    // is its numeric value. Deleting here is a side effect of enumerating the
                    // area. A notification whose order is not found is kept in storage but not
                    // shown.
                    if (order != null && order.OrderStatus == OrderStatus.Cancelled.GetHashCode())
                    {
                        _notificationCommandService.DeleteNotification(notification.Id);
                    }
                    else if (order != null)
                    {
                        orders.Add(order);
                        orderNotificationDict.Add(order.Id, notification.Id);
                    }
                }
            }

            if (orders.Any())
            {
                // BuildUrl runs for each kept order while ToList builds the list. An order in any
                // status other than pending shipment, shipped, received or auto-received therefore
                // makes enumeration throw.
                var orderBlocks = orders
                    .OrderBy(x => x.DeliveryDate)
                    .Select(order => new Notification
                    {
                        Id = orderNotificationDict[order.Id],
                        Title = string.Format("#{0} - {1}", order.Id, order.VendorName),
                        Url = BuildUrl(order),
                        Dismissible = true
                    })
                    .ToList();

                yield return new NotificationArea
                {
                    Name = l10n.ASNDiscrepancy,
                    Notifications = orderBlocks.ToArray()
                };
            }
        }

        /// <summary>
        /// Statuses whose goods are not yet received; BuildUrl routes these to the receive details
        /// page.
        /// </summary>
        private static bool OrderIsShippedOrPlaced(DeliveryResponse order)
        {
            return (order.OrderStatus == OrderStatus.CompletedPendingShipment.GetHashCode())
                || (order.OrderStatus == OrderStatus.Shipped.GetHashCode());
        }

        /// <summary>
        /// Received statuses, manual or automatic; BuildUrl routes these to the received-history
        /// page.
        /// </summary>
        private static bool OrderIsManualOrAutoReceived(DeliveryResponse order)
        {
            return (order.OrderStatus == OrderStatus.Received.GetHashCode())
                || (order.OrderStatus == OrderStatus.AutoReceived.GetHashCode());
        }

        /// <summary>
        /// Both links open the order filtered to discrepancies and use order.Id. Any other status
        /// raises an exception instead of returning a link.
        /// </summary>
        private string BuildUrl(DeliveryResponse order)
        {
            string orderUrl = string.Empty;
            if (OrderIsShippedOrPlaced(order))
            {
                orderUrl = $"#/Inventory/Order/Receive/Details/{order.Id}?ItemFilter=Discrepancies";
            }
            else if (OrderIsManualOrAutoReceived(order))
            {
                orderUrl = $"#/Inventory/Order/History/Received/{order.Id}?ItemFilter=Discrepancies";
            }
            else
            {
                throw new Exception("Error: only asn orders should be in the asn discrepancy notifications list.");
            }

            return orderUrl;
        }

        /// <summary>
        /// Deserializes Parameters into a non-generic dictionary and parses its OrderId value as
        /// text. For {"OrderId":"123"} or {"OrderId":123} the result is 123. A value that does not
        /// parse leaves the result at 0, which the caller treats as no order.
        /// </summary>
        private long GetOrderIdFromJsonParameters(NotificationResponse asnDiscrepancy)
        {
            var content = JsonConvert.DeserializeObject<System.Collections.IDictionary>(asnDiscrepancy.Parameters);

            long orderId = 0;
            long.TryParse(content["OrderId"].ToString(), out orderId);

            return orderId;
        }
    }
}
