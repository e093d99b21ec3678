namespace Brinofen.Web.UI.Config.Converters
{
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// A date and time as stored, without a time zone: "2024-01-05T14:30:00".
    /// </summary>
    public class DateTimeConverter : IsoDateTimeConverter
    {
        public DateTimeConverter()
        {
            DateTimeFormat = "yyyy'-'MM'-'dd'T'HH':'mm':'ss";
        }
    }
}
