namespace Brinofen.Web.UI.Config.Helpers
{
    using System;
    using System.Globalization;

    public static class DateHelper
    {
        /// <summary>
        /// The date a query string value gives (invariant or ISO text), or null when it gives none.
        /// </summary>
        public static DateTime? AsDateTime(string value)
        {
            DateTime date;
            return DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : (DateTime?)null;
        }
    }
}
