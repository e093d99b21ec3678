// Stand-in for the Financial service tier's workflow query service contract.
using System;
using System.Collections.Generic;

namespace Brinofen.Financial.Services.Contracts.QueryServices
{
    using Brinofen.Financial.Services.Contracts.Responses;

    public interface IWorkflowQueryService
    {
        IEnumerable<long> CheckDependencies(long entityId, long instanceId, long taskId);
        WorkflowResponse GetInstanceByDate(long entityId, DateTime businessDay);
        WorkflowResponse GetCurrentInstance(long entityId);
        IEnumerable<WorkflowTaskResponse> GetTasksForDay(long entityId, DateTime businessDay);
    }
}
