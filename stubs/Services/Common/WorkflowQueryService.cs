// Stand-in for the Financial service tier's workflow queries. The tasks of every day's workflow
// come from the store's "workflowTasks" table (with the tasks each depends on); each entity's
// instances (one a business day) and their tasks' states are kept in "workflowInstances" and
// "workflowTaskStatuses".
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Financial.Services.Contracts.QueryServices;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Stubs;

namespace Brinofen.Financial.Services
{
    public class StoredWorkflowTask
    {
        public long TaskID { get; set; }
        public long SequenceNo { get; set; }
        public string MobileDescription { get; set; }
        public string MobileActionLink { get; set; }
        public bool AllowComplete { get; set; }
        public bool RollbackDisabled { get; set; }
        public bool ConfirmComplete { get; set; }
        public long? TaskParentID { get; set; }
        public bool AllowReadOnlyAccess { get; set; }
        public List<long> DependsOn { get; set; } = new List<long>();
    }

    public class StoredWorkflowInstance
    {
        public long InstanceID { get; set; }
        public long EntityId { get; set; }
        public DateTime BusinessDay { get; set; }
        public int StatusID { get; set; }
        public string Comment { get; set; }
        public string RollbackReason { get; set; }
        public long UserId { get; set; }
    }

    public class StoredWorkflowTaskStatus
    {
        public long WorkflowStatusID { get; set; }
        public long InstanceID { get; set; }
        public long TaskID { get; set; }
        public int StatusID { get; set; }
        public bool Override { get; set; }
        public string OverrideReason { get; set; }
        public long UserId { get; set; }
    }

    /// <summary>The states of instances and tasks, and what is read from the stored records.</summary>
    public static class Workflows
    {
        public const int NotStarted = 1;
        public const int InProgress = 2;
        public const int RolledBack = 3;
        public const int Complete = 4;

        private static readonly string[] Names = { null, "Not Started", "In Progress", "Rolled Back", "Complete" };

        public static List<StoredWorkflowTask> Tasks => Store.Table<StoredWorkflowTask>("workflowTasks");
        public static List<StoredWorkflowInstance> Instances => Store.Table<StoredWorkflowInstance>("workflowInstances");
        public static List<StoredWorkflowTaskStatus> Statuses => Store.Table<StoredWorkflowTaskStatus>("workflowTaskStatuses");

        public static StoredWorkflowInstance Instance(long entityId, long instanceId) =>
            Instances.FirstOrDefault(x => x.InstanceID == instanceId && x.EntityId == entityId) ?? throw new MissingResourceException("Workflow not found.");

        public static StoredWorkflowTaskStatus Status(long entityId, long workflowTaskId)
        {
            var status = Statuses.FirstOrDefault(x => x.WorkflowStatusID == workflowTaskId);
            return status != null && Instances.Any(x => x.InstanceID == status.InstanceID && x.EntityId == entityId)
                ? status : throw new MissingResourceException("Workflow task not found.");
        }

        public static StoredWorkflowTask Task(long taskId) =>
            Tasks.FirstOrDefault(x => x.TaskID == taskId) ?? throw new MissingResourceException("Task not found.");

        /// <summary>The tasks the task depends on that are not complete in the instance.</summary>
        public static IEnumerable<long> OpenDependencies(long instanceId, long taskId) =>
            Task(taskId).DependsOn.Where(id => !Statuses.Any(x => x.InstanceID == instanceId && x.TaskID == id && x.StatusID == Complete)).ToList();

        public static WorkflowResponse Response(StoredWorkflowInstance instance)
        {
            return new WorkflowResponse
            {
                InstanceID = instance.InstanceID,
                BusinessDay = instance.BusinessDay,
                StatusID = instance.StatusID,
                Description = Names[instance.StatusID],
                LatestInstanceDate = Instances.Where(x => x.EntityId == instance.EntityId).Max(x => x.BusinessDay)
            };
        }
    }

    public class WorkflowQueryService : IWorkflowQueryService
    {
        public WorkflowResponse GetCurrentInstance(long entityId)
        {
            var instance = Workflows.Instances.Where(x => x.EntityId == entityId).OrderByDescending(x => x.BusinessDay).FirstOrDefault();
            return instance == null ? new WorkflowResponse() : Workflows.Response(instance);
        }

        public WorkflowResponse GetInstanceByDate(long entityId, DateTime businessDay)
        {
            var instance = Workflows.Instances.FirstOrDefault(x => x.EntityId == entityId && x.BusinessDay.Date == businessDay.Date);
            return instance == null ? null : Workflows.Response(instance);
        }

        public IEnumerable<WorkflowTaskResponse> GetTasksForDay(long entityId, DateTime businessDay)
        {
            var instance = Workflows.Instances.FirstOrDefault(x => x.EntityId == entityId && x.BusinessDay.Date == businessDay.Date);
            return Workflows.Statuses.Where(x => x.InstanceID == instance?.InstanceID).Select(x =>
            {
                var task = Workflows.Task(x.TaskID);
                return new WorkflowTaskResponse
                {
                    InstanceID = x.InstanceID,
                    WorkflowStatusID = x.WorkflowStatusID,
                    TaskID = x.TaskID,
                    StatusID = x.StatusID,
                    SequenceNo = task.SequenceNo,
                    MobileDescription = task.MobileDescription,
                    MobileActionLink = task.MobileActionLink,
                    AllowComplete = task.AllowComplete,
                    RollbackDisabled = task.RollbackDisabled,
                    Override = x.Override,
                    ConfirmComplete = task.ConfirmComplete,
                    TaskParentID = task.TaskParentID,
                    AllowReadOnlyAccess = task.AllowReadOnlyAccess
                };
            }).OrderBy(x => x.SequenceNo).ToList();
        }

        public IEnumerable<long> CheckDependencies(long entityId, long instanceId, long taskId)
        {
            return Workflows.OpenDependencies(Workflows.Instance(entityId, instanceId).InstanceID, taskId);
        }
    }
}
