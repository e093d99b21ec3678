using Brinofen.Web.UI.Config.Translations;

namespace Brinofen.Web.UI.Areas.Administration.ForecastDashboard.Api.Models
{
    /// <summary>
    /// Represents a set of localizable content used for the localization in Forecast Dashboard page for both English and Spanish
    /// </summary>
    [Translation("ForecastDashboard")]
    public class L10N        
    {
        /// <summary>
        /// This holds the Forecast Dashboard Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string ForecastDashboard { get { return "Forecast Dashboard"; } }

        /// <summary>
        /// This holds the Zone Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string Zone { get { return "Zone"; } }

        /// <summary>
        /// This holds the Search Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string Search{ get { return "Search"; } }

        /// <summary>
        /// This holds the Restaurant Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string Restaurant { get { return "Restaurant"; } }
       
        /// <summary>
        /// This holds the Forecast Import Date Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string ForecastImportDate { get { return "Forecast Import Date"; } }

        /// <summary>
        /// This holds the View Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string View { get { return "View"; } }

        /// <summary>
        /// This holds the Type Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string Type { get { return "Type"; } }

        /// <summary>
        /// This holds the No Data Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string NoData { get { return "There is no data to display"; } }

        /// <summary>
        /// This holds the Audit Details Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string AuditDetails { get { return "Audit Details"; } }

        /// <summary>
        /// This holds the Audit Time Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string AuditTime { get { return "Audit Time"; } }

        /// <summary>
        /// This holds the Audit Title Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string AuditTitle { get { return "Audit Title"; } }

        /// <summary>
        /// This holds the Close Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string Close { get { return "Close"; } }

        
    }

}
