/*
 * Regenerates forecasts for one entity, for either a single date or a list of dates, with a
 * failure message supplied by the caller.
 */
namespace Brinofen.Web.UI.Areas.Forecasting.Api.Services
{
    using System;
    using System.Collections.Generic;

    public interface IForecastRegenerator
    {
        void RegenerateForecast(long entityId, DateTime date, string failureMessage);
        void RegenerateForecasts(long entityId, List<DateTime> dates, string failureMessage);
    }
}
