// Stand-in for the Inventory service tier's order statuses.
namespace Brinofen.Inventory
{
    public enum OrderStatus
    {
        Open = 0,
        Placed = 1,
        CompletedPendingShipment = 2,
        Shipped = 3,
        Received = 4,
        AutoReceived = 5,
        Cancelled = 6
    }
}
