// Stand-in for the Administration service tier's CloudLink contracts: the members the web
// application calls or maps.
using System;
using System.Collections.Generic;

namespace Brinofen.Administration.Services.Contracts.QueryServices
{
    using Brinofen.Administration.Services.Contracts.Responses;

    public interface ICloudLinkQueryService
    {
        IEnumerable<CloudLinkInstanceResponse> GetAllInstances();

        IEnumerable<ReplayTransactionResponse> GetTransactions(string storeNumber, string selectedDate, long userId, long entityId);

        bool ResendTransactionsByDate(string storeNumber, string selectedDate, long userId, long entityId);

        bool ResendTransactionByTransactionId(string storeNumber, long posTransactionId, long userId, long entityId);
    }
}

namespace Brinofen.Administration.Services.Contracts.Responses
{
    public class CloudLinkInstanceResponse
    {
        public int InstanceId { get; set; }
        public string InstanceCode { get; set; }
        public string Status { get; set; }
        public List<CloudLinkServiceResponse> Services { get; set; } = new List<CloudLinkServiceResponse>();
    }

    public class CloudLinkServiceResponse
    {
        public int ServiceId { get; set; }
        public string ServiceName { get; set; }
        public string ServiceStatus { get; set; }
    }

    /// <summary>A store's transaction as the back office (Inform) and CloudLink (QUAREBEX) hold it.</summary>
    public class ReplayTransactionResponse
    {
        public string StoreNumber { get; set; }
        public DateTime Date { get; set; }
        public long? TransactionIdInform { get; set; }
        public long? TransactionIdQUAREBEX { get; set; }
        public decimal? TotalAmountInform { get; set; }
        public decimal? TotalAmountQUAREBEX { get; set; }
    }
}
