/*
 * Default English strings for the sales summary report page, registered under the SalesSummary
 * translation key; each property is virtual, so a subclass can return other text one label at a
 * time.
 */
using Brinofen.Web.UI.Config.Translations;

namespace Brinofen.Web.UI.Areas.Reporting.SalesSummary.Api.Models
{
    [Translation("SalesSummary")]
    public class L10N
    {
        public virtual string WeekOf { get { return "Week of"; } }

        public virtual string Date { get { return "Date"; } }
        
        public virtual string Day { get { return "Day"; } }

        public virtual string GrossSales { get { return "Gross Sales"; } }

        public virtual string NetSales { get { return "Net Sales"; } }

        public virtual string NoRecordsToDisplay { get { return "There is no page data for the selected week"; } }

        public virtual string TotalSales { get { return "Total Sales"; } }

        /// <summary>
        /// The returned text ends with a trailing space, which is part of the value.
        /// </summary>
        public virtual string LastPolledDate { get { return "Last Polled Date "; } }

        public virtual string AccessReport { get { return "Access Report"; } }

        public virtual string SalesSummaryTitle { get { return "Sales Summary"; } }
    }
}
