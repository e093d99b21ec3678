// Stand-in for the Inventory service tier's stock count, travel path and custom count type
// contracts: the members the web application calls or maps.
namespace Brinofen.Inventory.Services.Contracts.QueryServices
{
    using System.Collections.Generic;
    using Brinofen.Inventory.Services.Contracts.Responses;

    public interface IStockCountLocationQueryService
    {
        /// <summary>The count with the locations and items of its entity's travel path, else null.</summary>
        InventoryCountResponse GetCount(long countId);

        /// <summary>The entity's latest open count, if any.</summary>
        ActiveCountStatusResponse GetCountStatus(long entityId);

        IEnumerable<CustomCountTypeResponse> GetCustomCountTypes(long entityId);
    }
}

namespace Brinofen.Inventory.Services.Contracts.CommandServices
{
    using System.Collections.Generic;
    using Brinofen.Inventory.Services.Contracts.Requests;

    public interface IStockCountLocationCommandService
    {
        /// <summary>Saves each store's name and state of a custom count type, adding the type where the store has none.</summary>
        void InsertOrUpdateCustomCountType(IEnumerable<CustomCountTypeRequest> requests);
    }

    public interface IInventoryCountCommandService
    {
        /// <summary>Sets the frequency of the item at the location of the entity's travel path.</summary>
        void UpdateInventoryCountFrequency(UpdateInventoryCountFrequencyRequest request);
    }
}

namespace Brinofen.Inventory.Services.Contracts.Requests
{
    public class CustomCountTypeRequest
    {
        public int Id { get; set; }
        public long EntityId { get; set; }
        public int CountTypeEnum { get; set; }
        public string CustomName { get; set; }
        public bool IsActive { get; set; }
    }

    public class UpdateInventoryCountFrequencyRequest
    {
        public long EntityId { get; set; }
        public long ItemId { get; set; }
        public long LocationId { get; set; }
        public string Frequency { get; set; }
    }

    public class TravelPathRequest
    {
        public long Id { get; set; }
    }
}

namespace Brinofen.Inventory.Services.Contracts.Responses
{
    using System;
    using System.Collections.Generic;

    public class InventoryCountResponse
    {
        public InventoryCountHeaderResponse Header { get; set; }
        public IEnumerable<EntityLocationResponse> Locations { get; set; }
    }

    public class InventoryCountHeaderResponse
    {
        public long Id { get; set; }
        public long EntityId { get; set; }
        public DateTime ApplyDate { get; set; }
        public DateTime ApplicablePeriod { get; set; }

        /// <summary>The count type's number (0 spot to 7 the third custom count).</summary>
        public long StockCountTypeId { get; set; }

        public string StockCountType { get; set; }
        public string ClerkName { get; set; }
        public long ClerkId { get; set; }
        public decimal TotalAppliedValue { get; set; }
        public long? ReferenceNumber { get; set; }
        public string StockCountTypeName { get; set; }
        public string CountOrderStatus { get; set; }
    }

    public class EntityLocationResponse
    {
        public long Id { get; set; }
        public string Location { get; set; }
        public string LocationType { get; set; }
        public List<EntityLocationItemResponse> LocationItems { get; set; } = new List<EntityLocationItemResponse>();
    }

    public class EntityLocationItemResponse
    {
        public long ItemId { get; set; }
        public string ItemCode { get; set; }
        public string Description { get; set; }
        public string Frequency { get; set; }
    }

    public class ActiveCountStatusResponse
    {
        public bool IsCountActive { get; set; }
        public long? StockCountId { get; set; }
        public int? CountType { get; set; }
        public DateTime? ApplyDate { get; set; }
    }
}
