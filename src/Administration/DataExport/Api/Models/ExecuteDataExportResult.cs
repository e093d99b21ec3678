/*
 * Holds the answer to a start-export call; the controller sets it to either Busy or Started.
 */
namespace Brinofen.Web.UI.Areas.Administration.DataExport.Api.Models
{
    public class ExecuteDataExportResult
    {
        public ExecuteDataExportStatus Status { get; set; }
    }
}
