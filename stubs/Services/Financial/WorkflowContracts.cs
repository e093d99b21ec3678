// Stand-in for the Financial service tier's workflow commands: the day's checklist of tasks of an
// entity.
using System;
using Brinofen.Financial.Services.Contracts.Responses;

namespace Brinofen.Financial.Services.Contracts.CommandServices
{
    public interface IWorkflowCommandService
    {
        WorkflowResponse CreateNewInstance(long entityId, DateTime businessDay, long userId, DateTime storeDate, int? overrideSystemDate, string comment);
        void StartTask(long userId, long entityId, long workflowTaskId);
        bool CompleteTask(long userId, long entityId, long workflowTaskId);
        void OverrideTask(long userId, long entityId, long workflowTaskId, string overrideReason);
        void RollbackTask(long userId, long entityId, long workflowTaskId);

        /// <summary>Completes the tasks waiting for confirmation whose dependencies are done; answers how many.</summary>
        int RunTaskConfirmations(long userId, long entityId, long instanceId);

        void CompleteWorkflow(long userId, long entityId, WorkflowResponse workflow);
        void ForceCompleteWorkflow(long userId, long entityId, long instanceId);
        void RollbackWorkflow(long userId, long entityId, WorkflowResponse workflow, string rollbackReason);
    }
}
