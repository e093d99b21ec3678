namespace Brinofen.Web.UI.Config.Converters
{
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// Writes and reads a date with its time and time zone in ISO 8601 form.
    /// </summary>
    public class DateTimeConverter : IsoDateTimeConverter
    {
    }
}
