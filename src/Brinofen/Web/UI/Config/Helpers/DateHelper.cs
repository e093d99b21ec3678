namespace Brinofen.Web.UI.Config.Helpers
{
    using System;
    using System.Globalization;

    public static class DateHelper
    {
        /// <summary>
        /// The date and time the text gives, or null when it is empty or no date.
        /// </summary>
        public static DateTime? AsDateTime(string value)
        {
            DateTime date;
            return DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : (DateTime?)null;
        }
    }
}
