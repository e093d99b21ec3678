// Stand-in for the Financial service tier's contract: reading an entity's workflow instances.
using System;
using System.Collections.Generic;
using Brinofen.Financial.Services.Contracts.Responses;

namespace Brinofen.Financial.Services.Contracts.QueryServices
{
    public interface IWorkflowQueryService
    {
        /// <summary>The newest instance, or one with no InstanceID when the entity has none.</summary>
        WorkflowResponse GetCurrentInstance(long entityId);

        /// <summary>The instance of that business day, or null.</summary>
        WorkflowResponse GetInstanceByDate(long entityId, DateTime businessDay);

        IEnumerable<WorkflowTaskResponse> GetTasksForDay(long entityId, DateTime businessDay);

        /// <summary>The ids of the tasks the task depends on that are not done yet in the instance.</summary>
        IEnumerable<long> CheckDependencies(long entityId, long instanceId, long taskId);
    }
}
