// Stand-in for the Inventory service tier's order queries over the stored orders (with their order
// dates and transmission status) and entities.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Foundation.Services;
using Brinofen.Inventory.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Stubs;

namespace Brinofen.Inventory.Services
{
    public class OrderQueryService : IOrderQueryService
    {
        private static readonly int[] ReceivedStatuses = { (int)OrderStatus.Received, (int)OrderStatus.AutoReceived };

        private static List<StoredOrder> Orders => Store.Table<StoredOrder>("orders");

        public IEnumerable<DeliveryResponse> GetReceivedOrdersWithNoDeliveryChecks(long entityId, DateTime since)
        {
            lock (Store.Sync)
            {
                return Orders.Where(x => x.EntityId == entityId && ReceivedStatuses.Contains(x.OrderStatus)
                    && x.DeliveryDate >= since && !x.HasDeliveryChecks).ToList();
            }
        }

        public DeliveryResponse GetDeliveryById(long orderId)
        {
            lock (Store.Sync)
            {
                return Orders.FirstOrDefault(x => x.Id == orderId);
            }
        }

        public IEnumerable<AdminOrderResponse> GetOrdersForAdminHistory(DateTime from, DateTime to)
        {
            lock (Store.Sync)
            {
                var entities = Store.Table<StoredEntity>("entities");
                return Orders.Where(x => x.OrderDate >= from && x.OrderDate < to).OrderBy(x => x.OrderDate).ThenBy(x => x.Id)
                    .Select(x => new AdminOrderResponse
                    {
                        Id = x.Id,
                        TransmissionStatus = x.TransmissionStatus,
                        OrderDate = x.OrderDate,
                        ApplyDate = x.ApplyDate,
                        ReceivedDate = x.ReceivedDate,
                        VendorId = x.VendorId,
                        VendorName = x.VendorName,
                        EntityId = x.EntityId,
                        StoreName = entities.FirstOrDefault(e => e.Id == x.EntityId)?.Name,
                        StoreNumber = entities.FirstOrDefault(e => e.Id == x.EntityId)?.Number
                    }).ToList();
            }
        }
    }

    public class StoredOrder : DeliveryResponse
    {
        public long VendorId { get; set; }
        public DateTime? OrderDate { get; set; }
        public DateTime? ApplyDate { get; set; }
        public DateTime? ReceivedDate { get; set; }

        /// <summary>An OrderTransmissionStatus number.</summary>
        public int TransmissionStatus { get; set; }
    }
}
