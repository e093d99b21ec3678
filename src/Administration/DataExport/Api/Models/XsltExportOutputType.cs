/*
 * Export destinations; ToDefault is 0, so an unset value means default.
 */
namespace Brinofen.Web.UI.Areas.Administration.DataExport.Api.Models
{
    public enum XsltExportOutputType
    {
        ToDefault,
        ToDownloadCenter,
        ToStore
    }
}
