/*
 * Two request bodies that pair a list of metric detail requests, or of sales item metric detail
 * requests, with an optional filter id.
 */
using Brinofen.Forecasting.Services.Contracts.Requests;
using System.Collections.Generic;

namespace Brinofen.Web.UI.Areas.Forecasting.Api.Models
{
    public class ForecastMetricDetailsHeader
    {
        public IList<MetricDetailRequest> MetricDetails { get; set; }

        public int? FilterId { get; set; }
    }

    public class ForecastSalesItemMetricDetailsHeader
    {
        public IList<SalesItemMetricDetailRequest> SalesItemMetricDetails { get; set; }

        public int? FilterId { get; set; }
    }

}
