/*
 * Holds the English labels, confirmations and messages for the Request AWS Forecast template under
 * the translation key "RequestAwsForecast". Each member is a virtual getter that returns fixed
 * text, so a subclass can replace any one string. The strings cover searching stores, choosing a
 * date range, listing forecasts by kind, requesting missing forecasts and clearing external
 * generation dates.
 */
using Brinofen.Web.UI.Config.Translations;

namespace Brinofen.Web.UI.Areas.Administration.RequestAwsForecast.Api.Models
{
    /// <summary>
    /// Localization for Request AWS Forecast template 
    /// </summary>
    [Translation("RequestAwsForecast")]
    public class L10N
    {
        /// <summary>
        /// Title of the template; the shorter Request below is the action label.
        /// </summary>
        public virtual string RequestAwsForecast
        {
            get
            {
                return "Request AWS Forecast";
            }
        }

        public virtual string Request
        {
            get
            {
                return "Request";
            }
        }

        public virtual string SearchForStores
        {
            get
            {
                return "Search For Stores";
            }
        }

        public virtual string Store
        {
            get
            {
                return "Store";
            }
        }

        public virtual string DateRange
        {
            get
            {
                return "Date Range";
            }
        }

        public virtual string Date
        {
            get
            {
                return "Date";
            }
        }

        /// <summary>
        /// Raw, System and Manager below are three separate forecast labels.
        /// </summary>
        public virtual string Raw
        {
            get
            {
                return "Raw";
            }
        }

        public virtual string System
        {
            get
            {
                return "System";
            }
        }

        public virtual string Manager
        {
            get
            {
                return "Manager";
            }
        }

        /// <summary>
        /// External and latest generation date labels; the delete and confirmation strings further
        /// down refer to the external one.
        /// </summary>
        public virtual string ExternalGenerationDate
        {
            get
            {
                return "External Generation Date";
            }
        }

        public virtual string LatestGenerationDate
        {
            get
            {
                return "Latest Generation Date";
            }
        }

        public virtual string NoForecastsFound
        {
            get
            {
                // Message for a date range with no forecasts.
                return "There are no forecasts found for this date range.";
            }
        }

        /// <summary>
        /// Two separate empty-state labels: one for no imported forecast and one for no available
        /// forecast.
        /// </summary>
        public virtual string NoImportedForecast
        {
            get
            {
                return "No Imported Forecast";
            }
        }

        public virtual string NoAvailableForecast
        {
            get
            {
                return "No Available Forecast";
            }
        }

        public virtual string RequestSuccess
        {
            get
            {
                // Confirms a request for missing forecasts and tells the user that results come
                // only after the import process finishes.
                return "Request has been made successfully for the missing forecasts. Please check later after import process is completed.";
            }
        }

        /// <summary>
        /// Read-only label, with Yes and No below as its matching values.
        /// </summary>
        public virtual string ReadOnly
        {
            get
            {
                return "Read Only";
            }
        }

        public virtual string Yes
        {
            get
            {
                return "Yes";
            }
        }

        public virtual string No
        {
            get
            {
                return "No";
            }
        }

        /// <summary>
        /// Short qualifier for the external generation date, used when only the summary applies.
        /// </summary>
        public virtual string ExternalGenDateSubSummaryOnly
        {
            get
            {
                return "Summary only";
            }
        }

        /// <summary>
        /// Label for the action whose confirmation title and message follow.
        /// </summary>
        public virtual string DeleteExtGenDate
        {
            get
            {
                return "Delete Ext Gen Date";
            }
        }

        public virtual string ConfirmClearExtGenDateTitle
        {
            get
            {
                return "Clear External Generation Date";
            }
        }

        /// <summary>
        /// The confirmation covers the business dates the user has selected, not a single date.
        /// </summary>
        public virtual string ConfirmClearExtGenDateMessage
        {
            get
            {
                return "Are you sure that you want to delete the External Generation Dates for the selected Business Dates?";
            }
        }
    }
}
