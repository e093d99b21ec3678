// Stand-in for the Financial service tier's offsite location contracts: where a store's outside
// sales are delivered.
using System;
using System.Collections.Generic;

namespace Brinofen.Financial.Services.Contracts.QueryServices
{
    using Brinofen.Financial.Services.Contracts.Responses;

    public interface IOffsiteLocationQueryService
    {
        IEnumerable<OffsiteLocationResponse> GetOffsiteLocationsByEntity(long entityId);
        OffsiteLocationResponse GetOffsiteLocationById(long entityId, long id);
    }
}

namespace Brinofen.Financial.Services.Contracts.CommandServices
{
    using Brinofen.Financial.Services.Contracts.Requests;

    public interface IOffsiteLocationCommandService
    {
        /// <summary>Adds the location when it has no Id, else updates it; answers its id.</summary>
        long SaveUpdateOffsiteLocation(OffsiteLocationRequest request);
    }
}

namespace Brinofen.Financial.Services.Contracts.Requests
{
    public class OffsiteLocationRequest
    {
        public long? Id { get; set; }
        public long EntityId { get; set; }
        public bool Active { get; set; }
        public string LocationName { get; set; }
        public string ContactName { get; set; }
        public string ContactPhone { get; set; }
        public string ContactEmail { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string County { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string Classification { get; set; }
        public string Comments { get; set; }
    }
}

namespace Brinofen.Financial.Services.Contracts.Responses
{
    public class OffsiteLocationResponse
    {
        public long Id { get; set; }
        public long EntityId { get; set; }
        public bool Active { get; set; }
        public string LocationName { get; set; }
        public string ContactName { get; set; }
        public string ContactPhone { get; set; }
        public string ContactEmail { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string County { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string Classification { get; set; }
        public string Comments { get; set; }
        public DateTime CreatedDate { get; set; }
        public List<OffsiteSalesLocationSalesGroupedResponse> Sales { get; set; }
    }

    /// <summary>The outside sales delivered to a location on one business day.</summary>
    public class OffsiteSalesLocationSalesGroupedResponse
    {
        public DateTime BusinessDay { get; set; }
        public decimal GrossSales { get; set; }
    }
}
