// Stand-in for the Inventory service tier's order queries over the stored orders.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Inventory.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Stubs;

namespace Brinofen.Inventory.Services
{
    public class OrderQueryService : IOrderQueryService
    {
        private static readonly int[] ReceivedStatuses = { (int)OrderStatus.Received, (int)OrderStatus.AutoReceived };

        private static List<DeliveryResponse> Orders => Store.Table<DeliveryResponse>("orders");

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
    }
}
