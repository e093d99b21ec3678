/*
 * Carries a Workflow instance together with a free-text rollback reason.
 */
namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class WorkflowRollback
    {
        public Workflow Instance { get; set; }
        public string RollbackReason { get; set; }
    }
}
