// Stand-in for the Forecasting service tier's contracts: the members the web application calls or
// maps.
using System;
using System.Collections.Generic;

namespace Brinofen.Forecasting.Services.Contracts.QueryServices
{
    using Brinofen.Forecasting.Services.Contracts.Responses;

    public interface ISalesItemQueryService
    {
        /// <summary>The sales items whose code or description matches the text; "*" and "%" match any text.</summary>
        IEnumerable<SalesItemResponse> GetAll(string searchText);
    }
}

namespace Brinofen.Forecasting.Services.Contracts.Requests
{
    public class SalesItemRequest
    {
        public long Id { get; set; }
        public string ItemCode { get; set; }
        public string Description { get; set; }
    }

    public class MetricDetailRequest
    {
    }

    public class SalesItemMetricDetailRequest
    {
    }
}

namespace Brinofen.Forecasting.Services.Contracts.Responses
{
    public class SalesItemResponse
    {
        public long Id { get; set; }
        public string ItemCode { get; set; }
        public string Description { get; set; }
    }

    public class DaySegmentTypeResponse
    {
        public long Id { get; set; }
        public string Description { get; set; }
        public short SortOrder { get; set; }
    }

    public class DaySegmentResponse
    {
        public long Id { get; set; }
        public DaySegmentTypeResponse DaySegmentType { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
    }

    public class ForecastBasisResponse
    {
        public DateTime BusinessDate { get; set; }
        public DateTime IntervalStart { get; set; }
        public decimal Sales { get; set; }
        public double Transactions { get; set; }
    }

    public class EventProfileHistoryResponse
    {
        public long Id { get; set; }
        public DateTime BusinessDate { get; set; }
    }

    public class EventProfileTagResponse
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }

    public class SalesItemAdjustmentResponse
    {
        public long SalesItemId { get; set; }
        public double? QuantityAdjustment { get; set; }
        public double TransactionAdjustment { get; set; }
        public decimal Price { get; set; }
    }

    public class EventProfileResponse
    {
        public long Id { get; set; }
        public long EntityId { get; set; }
        public string Name { get; set; }
        public int Source { get; set; }
        public IEnumerable<EventProfileHistoryResponse> History { get; set; }
        public IEnumerable<EventProfileTagResponse> Tags { get; set; }
        public IEnumerable<double> Adjustments { get; set; }
        /// <summary>Interval ids separated by commas.</summary>
        public string SelectedIntervals { get; set; }
        public IEnumerable<SalesItemAdjustmentResponse> SalesItemAdjustments { get; set; }
    }

    public class EventProfileCalendarInstanceResponse
    {
        public long Id { get; set; }
        public long EventProfileId { get; set; }
        public long EventProfileTagId { get; set; }
        public DateTime Date { get; set; }
        public string Name { get; set; }
        public string Notes { get; set; }
        public int EventType { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
    }

    public class EventProfileTagIdScheduledDateResponse
    {
        public long Id { get; set; }
        public DateTime Date { get; set; }
    }
}
