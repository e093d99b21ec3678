// Stand-in for the Inventory service tier's contracts: the members the web application calls or maps.
namespace Brinofen.Inventory.Services.Contracts.QueryServices
{
    using System;
    using System.Collections.Generic;
    using Brinofen.Inventory.Services.Contracts.Responses;

    public interface IOrderQueryService
    {
        /// <summary>The entity's received orders delivered since the date that have no delivery checks.</summary>
        IEnumerable<DeliveryResponse> GetReceivedOrdersWithNoDeliveryChecks(long entityId, DateTime since);

        DeliveryResponse GetDeliveryById(long orderId);

        /// <summary>The orders of every entity ordered from the start up to (not including) the end.</summary>
        IEnumerable<AdminOrderResponse> GetOrdersForAdminHistory(DateTime from, DateTime to);
    }

    public interface IVendorQueryService
    {
        /// <summary>The vendor where it is assigned to the entity, else null.</summary>
        VendorResponse GetByEntityAndVendor(long entityId, long vendorId);

        /// <summary>The vendors assigned to the entity.</summary>
        IEnumerable<VendorResponse> GetByEntity(long entityId);
    }
}

namespace Brinofen.Inventory.Services.Contracts.Responses
{
    using System;

    public class DeliveryResponse
    {
        public long Id { get; set; }
        public string DisplayId { get; set; }
        public long EntityId { get; set; }
        public string VendorName { get; set; }
        public int OrderStatus { get; set; }
        public DateTime DeliveryDate { get; set; }
        public bool HasDeliveryChecks { get; set; }
    }

    public class PeriodDetailResponse
    {
        public string FiscalYear { get; set; }
        public string MonthName { get; set; }
        public int MonthNo { get; set; }
    }

    public class TransferHeaderResponse
    {
        public long Id { get; set; }
        public long TransferToEntityId { get; set; }
        public string ToEntityName { get; set; }
        public long TransferFromEntityId { get; set; }
        public string FromEntityName { get; set; }
        public DateTime CreateDate { get; set; }
        public string InitiatedBy { get; set; }
        public float TransferQty { get; set; }
        public string Status { get; set; }
    }

    public class TransferHeaderWithEntitiesResponse : TransferHeaderResponse
    {
    }

    public class TransferResponse
    {
        public bool IsApproved { get; set; }
        public bool IsTransferPartiallyDeclined { get; set; }
        public string Reason { get; set; }
    }

    public class VendorResponse
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }
}
