/*
 * Holds one public mutable static string, shared by all callers in the application domain.
 */
namespace Brinofen.Web.UI
{
    using System.Web.Mvc;

    internal static class Filter
    {
        public static string filterKey;
    }
}
