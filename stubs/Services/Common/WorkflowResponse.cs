// Stand-in for the Financial service tier's contract: one workflow instance of an entity's day.
using System;

namespace Brinofen.Financial.Services.Contracts.Responses
{
    public class WorkflowResponse
    {
        public long? InstanceID { get; set; }
        public DateTime? BusinessDay { get; set; }
        public int? StatusID { get; set; }
        public string Description { get; set; }
        public DateTime? LatestInstanceDate { get; set; }
    }
}
