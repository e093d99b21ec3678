/*
 * Holds the English text for the HotSchedules re-export screen under the translation key
 * HSReExport: labels for stores, dates, zones and export, empty-result messages and a queued-count
 * summary. Each text is a virtual property, so a subclass can override any string.
 */
using Brinofen.Web.UI.Config.Translations;

namespace Brinofen.Web.UI.Areas.Administration.HSReExport.Api.Models
{
    [Translation("HSReExport")]
    public class L10N
    {
        public virtual string HSReExport => "HotSchedules Re-Export";
        public virtual string Export => "Export";
        public virtual string Store => "Store";
        public virtual string SearchForStores => "Search For Stores";
        public virtual string SelectDates => "Select Dates";
        public virtual string DateRange => "Date Range";
        public virtual string NoForecastsAvailable => "No Forecasts available for re-export.";
        public virtual string NoResultsReturned => "No results returned.";
        /// <summary>
        /// {0} is a composite-format placeholder that the caller fills with the number of queued
        /// forecasts.
        /// </summary>
        public virtual string SummaryResults => "{0} total Forecasts queued.";
        public virtual string SelectZone => "Select Zone";
        public virtual string Zone => "Zone";
        public virtual string ZoneId_34 => "Generate Forecast";
        public virtual string ZoneId_35 => "Use Forecast";
        public virtual string ZoneId_231 => "HotSchedules Labor Integration";
        public virtual string ZoneId_250 => "Generate Readonly Forecasts";
        public virtual string ZoneId_251 => "Generate Daily Forecasts";
    }
}
