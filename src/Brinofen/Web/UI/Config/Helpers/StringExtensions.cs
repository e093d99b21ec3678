namespace Brinofen.Web.UI.Config.Helpers
{
    using System.Globalization;

    public static class StringExtensions
    {
        /// <summary>
        /// The number as invariant text.
        /// </summary>
        public static string Str(this long value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
