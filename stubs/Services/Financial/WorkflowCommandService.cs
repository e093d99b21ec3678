// Stand-in for the Financial service tier's workflow commands: they change the stored instances
// and task states that WorkflowQueryService reads.
using System;
using System.Linq;
using Brinofen.Financial.Services.Contracts.CommandServices;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Stubs;

namespace Brinofen.Financial.Services
{
    public class WorkflowCommandService : IWorkflowCommandService
    {
        /// <summary>The entity's instance of the day, made with every task not started unless there is one.</summary>
        public WorkflowResponse CreateNewInstance(long entityId, DateTime businessDay, long userId, DateTime storeDate, int? overrideSystemDate, string comment)
        {
            lock (Store.Sync)
            {
                var instance = Workflows.Instances.FirstOrDefault(x => x.EntityId == entityId && x.BusinessDay.Date == businessDay.Date);
                if (instance == null)
                {
                    instance = new StoredWorkflowInstance
                    {
                        InstanceID = Store.NextId(Workflows.Instances, x => x.InstanceID),
                        EntityId = entityId,
                        BusinessDay = businessDay.Date,
                        StatusID = Workflows.NotStarted,
                        Comment = comment,
                        UserId = userId
                    };
                    Workflows.Instances.Add(instance);
                    foreach (var task in Workflows.Tasks)
                    {
                        Workflows.Statuses.Add(new StoredWorkflowTaskStatus
                        {
                            WorkflowStatusID = Store.NextId(Workflows.Statuses, x => x.WorkflowStatusID),
                            InstanceID = instance.InstanceID,
                            TaskID = task.TaskID,
                            StatusID = Workflows.NotStarted
                        });
                    }
                }

                return Workflows.Response(instance);
            }
        }

        public void StartTask(long userId, long entityId, long workflowTaskId)
        {
            lock (Store.Sync)
            {
                var status = Workflows.Status(entityId, workflowTaskId);
                if (status.StatusID != Workflows.Complete)
                {
                    Set(status, Workflows.InProgress, userId);
                }
            }
        }

        /// <summary>Completes the task, unless it is completed by confirmation or a task it depends on is open.</summary>
        public bool CompleteTask(long userId, long entityId, long workflowTaskId)
        {
            lock (Store.Sync)
            {
                var status = Workflows.Status(entityId, workflowTaskId);
                if (!Workflows.Task(status.TaskID).AllowComplete || Workflows.OpenDependencies(status.InstanceID, status.TaskID).Any())
                {
                    return false;
                }

                Set(status, Workflows.Complete, userId);
                return true;
            }
        }

        public void OverrideTask(long userId, long entityId, long workflowTaskId, string overrideReason)
        {
            lock (Store.Sync)
            {
                var status = Workflows.Status(entityId, workflowTaskId);
                Set(status, Workflows.Complete, userId);
                status.Override = true;
                status.OverrideReason = overrideReason;
            }
        }

        public void RollbackTask(long userId, long entityId, long workflowTaskId)
        {
            lock (Store.Sync)
            {
                var status = Workflows.Status(entityId, workflowTaskId);
                if (!Workflows.Task(status.TaskID).RollbackDisabled)
                {
                    Set(status, Workflows.NotStarted, userId);
                    status.Override = false;
                    status.OverrideReason = null;
                }
            }
        }

        public int RunTaskConfirmations(long userId, long entityId, long instanceId)
        {
            lock (Store.Sync)
            {
                var instance = Workflows.Instance(entityId, instanceId);
                var confirmed = 0;
                foreach (var status in Workflows.Statuses.Where(x => x.InstanceID == instance.InstanceID && x.StatusID != Workflows.Complete)
                    .OrderBy(x => Workflows.Task(x.TaskID).SequenceNo).ToList())
                {
                    if (Workflows.Task(status.TaskID).ConfirmComplete && !Workflows.OpenDependencies(instance.InstanceID, status.TaskID).Any())
                    {
                        Set(status, Workflows.Complete, userId);
                        confirmed++;
                    }
                }

                return confirmed;
            }
        }

        /// <summary>Completes the instance once all its tasks are complete.</summary>
        public void CompleteWorkflow(long userId, long entityId, WorkflowResponse workflow)
        {
            lock (Store.Sync)
            {
                var instance = Workflows.Instance(entityId, workflow?.InstanceID ?? 0);
                if (Workflows.Statuses.Where(x => x.InstanceID == instance.InstanceID).All(x => x.StatusID == Workflows.Complete))
                {
                    instance.StatusID = Workflows.Complete;
                    instance.UserId = userId;
                }
            }
        }

        /// <summary>Completes the instance, overriding the tasks still open.</summary>
        public void ForceCompleteWorkflow(long userId, long entityId, long instanceId)
        {
            lock (Store.Sync)
            {
                var instance = Workflows.Instance(entityId, instanceId);
                foreach (var status in Workflows.Statuses.Where(x => x.InstanceID == instance.InstanceID && x.StatusID != Workflows.Complete))
                {
                    Set(status, Workflows.Complete, userId);
                    status.Override = true;
                    status.OverrideReason = "Workflow force completed";
                }

                instance.StatusID = Workflows.Complete;
                instance.UserId = userId;
            }
        }

        /// <summary>Reopens a complete instance.</summary>
        public void RollbackWorkflow(long userId, long entityId, WorkflowResponse workflow, string rollbackReason)
        {
            lock (Store.Sync)
            {
                var instance = Workflows.Instance(entityId, workflow?.InstanceID ?? 0);
                if (instance.StatusID == Workflows.Complete)
                {
                    instance.StatusID = Workflows.RolledBack;
                    instance.RollbackReason = rollbackReason;
                    instance.UserId = userId;
                }
            }
        }

        /// <summary>Sets the task's state; a not started instance is in progress from then on.</summary>
        private static void Set(StoredWorkflowTaskStatus status, int statusId, long userId)
        {
            status.StatusID = statusId;
            status.UserId = userId;
            var instance = Workflows.Instances.First(x => x.InstanceID == status.InstanceID);
            if (instance.StatusID == Workflows.NotStarted)
            {
                instance.StatusID = Workflows.InProgress;
            }
        }
    }
}
