/*
 * Outcome of starting an export: Busy (0, the default) or Started (1).
 */
namespace Brinofen.Web.UI.Areas.Administration.DataExport.Api.Models
{
    public enum ExecuteDataExportStatus
    {
        Busy,
        Started
    }
}
