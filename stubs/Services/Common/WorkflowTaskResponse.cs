// Stand-in for the Financial service tier's contract: one task of a workflow instance.
namespace Brinofen.Financial.Services.Contracts.Responses
{
    public class WorkflowTaskResponse
    {
        public long InstanceID { get; set; }
        public long WorkflowStatusID { get; set; }
        public long TaskID { get; set; }
        public int StatusID { get; set; }
        public long SequenceNo { get; set; }
        public string MobileDescription { get; set; }
        public string MobileActionLink { get; set; }
        public bool AllowComplete { get; set; }
        public bool RollbackDisabled { get; set; }
        public bool Override { get; set; }
        public bool ConfirmComplete { get; set; }
        public long? TaskParentID { get; set; }
        public bool AllowReadOnlyAccess { get; set; }
    }
}
