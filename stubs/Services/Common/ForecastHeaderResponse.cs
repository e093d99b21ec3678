// Stand-in for the Forecasting service tier's forecast header contract: the members the web
// application maps.
using System;

namespace Brinofen.Forecasting.Services.Contracts.Responses
{
    public class ForecastHeaderResponse
    {
        public long Id { get; set; }
        public long EntityId { get; set; }
        public int ForecastStatus { get; set; }
        public DateTime BusinessDay { get; set; }
        public DateTime BusinessDayStart { get; set; }
        public DateTime BusinessDayEnd { get; set; }
        public DateTime GenerationDate { get; set; }
        public DateTime? ExternalGenerationDate { get; set; }
        public DateTime? LatestGenerationDate { get; set; }
        public decimal LastYearSales { get; set; }
        public decimal RawSales { get; set; }
        public decimal SystemSales { get; set; }
        public decimal ManagerSales { get; set; }
        public double LastYearTransactionCount { get; set; }
        public double ManagerTransactionCount { get; set; }
        public long Version { get; set; }
        public bool IsDayLocked { get; set; }
        public bool HasBeenEdited { get; set; }
        public bool ReadOnly { get; set; }
        public bool ManuallyAdded { get; set; }
        public bool IsSummary { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? LastUpdateDate { get; set; }
        public short? ForecastBasis { get; set; }
    }
}
