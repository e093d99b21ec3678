// Stand-in for the Financial service tier's workflow queries over the stored workflow instances
// (table workflowInstances).
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Financial.Services.Contracts.QueryServices;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Stubs;

namespace Brinofen.Financial.Services
{
    public class StoredWorkflowInstance : WorkflowResponse
    {
        public long EntityId { get; set; }
    }

    public class WorkflowQueryService : IWorkflowQueryService
    {
        public WorkflowResponse GetInstanceByDate(long entityId, DateTime businessDay)
        {
            lock (Store.Sync)
            {
                return Store.Table<StoredWorkflowInstance>("workflowInstances")
                    .FirstOrDefault(x => x.EntityId == entityId && x.BusinessDay == businessDay.Date);
            }
        }

        public IEnumerable<long> CheckDependencies(long entityId, long instanceId, long taskId)
        {
            throw new NotImplementedException("issue 8");
        }

        public WorkflowResponse GetCurrentInstance(long entityId)
        {
            throw new NotImplementedException("issue 8");
        }

        public IEnumerable<WorkflowTaskResponse> GetTasksForDay(long entityId, DateTime businessDay)
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
