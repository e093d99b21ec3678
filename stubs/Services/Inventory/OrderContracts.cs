// Stand-in for the Inventory service tier's order, delivery and item contracts that the web
// application's order models map: the members they name.
namespace Brinofen.Inventory
{
    public enum OrderTransmissionStatus
    {
        Open = 0,
        Placed = 1,
        SentToVendor = 2,
        FailedSendingToVendor = 3,
        ReceivedByVendor = 4,
        Dispatched = 5,
        ReceivedByRestaurant = 6,
        RejectedByVendor = 7,
        Cancelled = 8
    }
}

namespace Brinofen.Inventory.Services.Contracts.Responses
{
    using System;

    public class AdminOrderResponse
    {
        public long Id { get; set; }

        /// <summary>An OrderTransmissionStatus number.</summary>
        public int TransmissionStatus { get; set; }

        public DateTime? OrderDate { get; set; }
        public DateTime? ApplyDate { get; set; }
        public DateTime? ReceivedDate { get; set; }
        public long VendorId { get; set; }
        public string VendorName { get; set; }
        public long EntityId { get; set; }
        public string StoreName { get; set; }
        public string StoreNumber { get; set; }
    }

    public class OrderHeaderResponse
    {
        /// <summary>An OrderStatus number.</summary>
        public int Status { get; set; }

        public double OrderedCases { get; set; }
        public double TotalCases { get; set; }
    }

    public class DeliveryCheckResponse
    {
    }

    public class EntitySalesItemResponse
    {
    }

    public class InventorySafetyStockResponse
    {
    }
}

namespace Brinofen.Inventory.Services.Contracts.Requests
{
    public class DeliveryCheckRequest
    {
    }

    public class DeliveryReceiveRequest
    {
        public string ApplyTime { get; set; }
    }
}
