namespace Brinofen.Web.UI.Config.Converters
{
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// The calendar day as stored, without a time or time zone: "2024-01-05".
    /// </summary>
    public class DateNoTimezoneConverter : IsoDateTimeConverter
    {
        public DateNoTimezoneConverter()
        {
            DateTimeFormat = "yyyy'-'MM'-'dd";
        }
    }
}
